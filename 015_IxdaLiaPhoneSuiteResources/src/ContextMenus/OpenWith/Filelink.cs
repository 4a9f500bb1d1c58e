/*
 * Holds three independent strings: a file location and two parameter strings. Each has a plain
 * get/set property with no validation.
 */
namespace IxdaLia.PhoneSuiteResources.ContextMenus.OpenWith
{
    public class Filelink
    {
        private string myFilelocation;
        private string myParams;
        private string myPreParams;

        public string PreParams
        {
            get { return myPreParams; }
            set { myPreParams = value; }
        }

        public string Params
        {
            get { return myParams; }
            set { myParams = value; }
        }

        public string Filelocation
        {
            get { return myFilelocation; }
            set { myFilelocation = value; }
        }

        /// <summary>
        /// Each value is wrapped in single quotes, so an empty string still shows as ''. A null
        /// field also prints as '', because string.Format writes null arguments as nothing.
        /// </summary>
        public override string ToString()
        {
            return string.Format("PreParams:'{0}', Filelocation:'{1}', Params:'{2}'",
                myPreParams, myFilelocation, myParams);
        }
    }
}
