/*
 * Declares a callback delegate taking one untyped argument and returning nothing.
 */
namespace IxdaLia.IdeaPills.Cloud
{
	public delegate void IdeaPillsCallback(object args);
}
