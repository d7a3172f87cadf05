/*
 * Wraps one value and raises OnChanged with the new value only when a set changes it under the
 * type's default equality; the value given to the constructor raises nothing.
 */
using System;
using System.Collections.Generic;

namespace UV_TransmittanceMeter.Data.Entity
{
    public class ObservableField<T>
    {
        private T _value;
        public T Value
        {
            get => _value;
            set => SetField(ref _value, value);
        }

        public ObservableField(T value)
        {
            _value = value;
        }

        public event Action<T> OnChanged;

        protected bool SetField(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnChanged?.Invoke(field);
            return true;
        }
    }
}
