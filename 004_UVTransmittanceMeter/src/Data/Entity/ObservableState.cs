/*
 * Base for state objects whose setters call SetField; a value that differs under default equality
 * is stored and reported under the calling property's name, and the return says whether it
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UV_TransmittanceMeter.Data.Entity
{
    public abstract class ObservableState
    {
        public event Action<string> OnPropertyChanged;

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged?.Invoke(propertyName);
            return true;
        }
    }
}
