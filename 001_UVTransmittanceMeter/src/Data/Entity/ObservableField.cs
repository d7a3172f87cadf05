/*
 * Wraps one value and raises OnChanged with the new value whenever a different value is assigned
 * through Value.
 */
using System;
using System.Collections.Generic;

namespace UV_TransmittanceMeter.Data.Entity
{
    /// <summary>
    /// 可观察的字段
    /// </summary>
    /// <typeparam name="T">原变量类型</typeparam>
    public class ObservableField<T>
    {
        /// <summary>要观察的字段值
        /// 
        /// </summary>
        private T? _value;

        public ObservableField(T? value)
        {
            // Setting the initial value here raises no event.
            this._value = value;
        }
        /// <summary>字段改变事件
        /// 
        /// </summary>
        public event Action<T>? OnChanged;


        public T? Value
        {
            get
            {
                return _value;
            }
            set
            {
                this.SetField(ref _value, value);
            }
        }

        /// <summary>资料变更事件
        /// 
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        protected bool SetField(ref T? field, T? value)
        {
            // The comparison uses EqualityComparer<T>.Default, so reference types without their
            // own Equals are compared by reference. Reassigning the same instance after changing
            // its contents raises nothing.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnChanged?.Invoke(field);
            return true;
        }

    }
}
