/*
 * Base user control with two empty virtual hooks, for an SD card state change and a view reset,
 * that subclasses override.
 */
using DataContract = IxdaLia.DataContract;
using IxdaLia.Core.Enum;
using IxdaLia.UICommon.Enums;
using System.Windows.Controls;
using Core_Infrastructure = IxdaLia.Core.Infrastructure;

namespace IxdaLia.Base
{
    public class HSPCSuiteControl : UserControl
    {
        public virtual void SDCardStateChanged(bool isTakeOut)
        {

        }

        public virtual void ResetView()
        {

        }
    }
}
