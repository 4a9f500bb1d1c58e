/*
 * A marker attribute for methods that raise property-changed notifications; it stores an optional
 * parameter name and has no behaviour of its own.
 */
using System;
using System.Runtime.CompilerServices;

namespace IxdaLia.IdeaPills.UI.View.VoiceView
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public NotifyPropertyChangedInvocatorAttribute()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public NotifyPropertyChangedInvocatorAttribute(string parameterName)
        {
            this.ParameterName = parameterName;
        }

        /// <summary>
        /// ParameterName stays null when the parameterless constructor is used and cannot change
        /// after construction.
        /// </summary>
        public string ParameterName { [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] private set; }
    }
}
