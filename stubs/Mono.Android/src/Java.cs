// Stand-in for the Java runtime peers of Mono.Android: Java.Lang.Object and the boxed Java values the app uses.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IDisposable
    {
        static long _nextHandle;

        public Object()
        {
            Handle = JNIEnv.Register(this);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle != IntPtr.Zero ? handle : JNIEnv.Register(this);
        }

        public IntPtr Handle { get; private set; }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Dispose only sets IsDisposed in this stub: Handle keeps its value and nothing is
        /// released. In Mono.Android, disposing a peer deletes its JNI reference and sets Handle to
        /// IntPtr.Zero.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            IsDisposed = true;
        }

        public static Object FromValue(object value)
        {
            switch (value)
            {
                case null: return null;
                case Object o: return o;
                case int i: return new Integer(i);
                case long l: return new Long(l);
                case bool b: return new Boolean(b);
                case double d: return new Double(d);
                case string s: return new String(s);
                default: return new ValueWrapper(value);
            }
        }

        public static implicit operator Object(int value) => new Integer(value);
        public static implicit operator Object(long value) => new Long(value);
        public static implicit operator Object(bool value) => new Boolean(value);
        public static implicit operator Object(double value) => new Double(value);
        public static implicit operator Object(string value) => value == null ? null : new String(value);

        public static explicit operator string(Object value) => value?.ToString();
        public static explicit operator int(Object value) => Convert.ToInt32(((IValueHolder)value).Value);
        public static explicit operator long(Object value) => Convert.ToInt64(((IValueHolder)value).Value);
        public static explicit operator bool(Object value) => Convert.ToBoolean(((IValueHolder)value).Value);
    }

    interface IValueHolder
    {
        object Value { get; }
    }

    // A .NET value handed to Java as an object (the adapter items, for example).
    sealed class ValueWrapper : Object, IValueHolder
    {
        public ValueWrapper(object value) { Value = value; }
        public object Value { get; }
        public override string ToString() => Value?.ToString();
        public override bool Equals(object obj) => obj is ValueWrapper w && Equals(w.Value, Value);
        public override int GetHashCode() => Value?.GetHashCode() ?? 0;
    }

    public abstract class Number : Object, IConvertible, IValueHolder
    {
        protected abstract IConvertible Boxed { get; }
        object IValueHolder.Value => Boxed;
        public int IntValue() => Boxed.ToInt32(null);
        public long LongValue() => Boxed.ToInt64(null);
        public double DoubleValue() => Boxed.ToDouble(null);
        /// <summary>
        /// This formats with .NET's invariant rules, so a whole double such as 1.0 prints as "1"
        /// here, where Java's Double.toString gives "1.0".
        /// </summary>
        public override string ToString() => Convert.ToString(Boxed, System.Globalization.CultureInfo.InvariantCulture);
        public override bool Equals(object obj) => obj is Number n && Equals(n.Boxed, Boxed);
        public override int GetHashCode() => Boxed.GetHashCode();

        TypeCode IConvertible.GetTypeCode() => Boxed.GetTypeCode();
        bool IConvertible.ToBoolean(IFormatProvider p) => Boxed.ToBoolean(p);
        byte IConvertible.ToByte(IFormatProvider p) => Boxed.ToByte(p);
        char IConvertible.ToChar(IFormatProvider p) => Boxed.ToChar(p);
        DateTime IConvertible.ToDateTime(IFormatProvider p) => Boxed.ToDateTime(p);
        decimal IConvertible.ToDecimal(IFormatProvider p) => Boxed.ToDecimal(p);
        double IConvertible.ToDouble(IFormatProvider p) => Boxed.ToDouble(p);
        short IConvertible.ToInt16(IFormatProvider p) => Boxed.ToInt16(p);
        int IConvertible.ToInt32(IFormatProvider p) => Boxed.ToInt32(p);
        long IConvertible.ToInt64(IFormatProvider p) => Boxed.ToInt64(p);
        sbyte IConvertible.ToSByte(IFormatProvider p) => Boxed.ToSByte(p);
        float IConvertible.ToSingle(IFormatProvider p) => Boxed.ToSingle(p);
        string IConvertible.ToString(IFormatProvider p) => Boxed.ToString(p);
        object IConvertible.ToType(Type t, IFormatProvider p) => Boxed.ToType(t, p);
        ushort IConvertible.ToUInt16(IFormatProvider p) => Boxed.ToUInt16(p);
        uint IConvertible.ToUInt32(IFormatProvider p) => Boxed.ToUInt32(p);
        ulong IConvertible.ToUInt64(IFormatProvider p) => Boxed.ToUInt64(p);
    }

    public sealed class Integer : Number
    {
        readonly int _value;
        public Integer(int value) { _value = value; }
        protected override IConvertible Boxed => _value;
    }

    public sealed class Long : Number
    {
        readonly long _value;
        public Long(long value) { _value = value; }
        protected override IConvertible Boxed => _value;
    }

    public sealed class Double : Number
    {
        readonly double _value;
        public Double(double value) { _value = value; }
        protected override IConvertible Boxed => _value;
    }

    public sealed class Boolean : Object, IValueHolder
    {
        readonly bool _value;
        public Boolean(bool value) { _value = value; }
        object IValueHolder.Value => _value;
        public bool BooleanValue() => _value;
        public override string ToString() => _value ? "true" : "false";
        public override bool Equals(object obj) => obj is Boolean b && b._value == _value;
        public override int GetHashCode() => _value.GetHashCode();
    }

    public sealed class String : Object, ICharSequence, IValueHolder
    {
        readonly string _value;
        public String(string value) { _value = value; }
        object IValueHolder.Value => _value;
        public int Length() => _value.Length;
        public override string ToString() => _value;
        public override bool Equals(object obj) => obj is String s && s._value == _value;
        public override int GetHashCode() => _value.GetHashCode();
    }

    public interface ICharSequence
    {
        int Length();
    }

    public interface IRunnable
    {
        void Run();
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }
}
