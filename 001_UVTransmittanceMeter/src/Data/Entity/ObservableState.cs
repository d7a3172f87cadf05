/*
 * Abstract base that reports property changes by name to OnPropertyChanged subscribers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UV_TransmittanceMeter.Data.Entity
{
    public abstract class ObservableState
    {

        public event Action<string>? OnPropertyChanged;

        /// <summary>the value changed event
        /// </summary>
        /// <param name="field">要改变的属性</param>
        /// <param name="value">属性对应的值</param>
        /// <param name="propertyName">属性的名字</param>
        /// <returns>值是否发生了改变</returns>
        protected bool SetField<T>(ref T? field, T? value, [CallerMemberName]  string? propertyName = null)
        {
            // When called from a property setter, CallerMemberName fills propertyName with that
            // property's name. Equal values, judged by EqualityComparer<T>.Default, return false
            // and raise nothing.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged?.Invoke(propertyName!);
            return true;
        }

    }
}
