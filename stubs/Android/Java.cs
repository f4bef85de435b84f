// Stand-in for Java.* and Android.Runtime (Mono.Android's Java bridge): Java.Lang.Object boxes .NET values and arrays.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
    public interface IRunnable { void Run(); }

    public class Object : IDisposable, Android.Runtime.IJavaObject
    {
        // A boxed .NET value (string, number, array...) when this object stands for one.
        internal object Boxed;

        public Object() { }
        internal Object(object boxed) { Boxed = boxed; }

        /// <summary>
        /// Does nothing in this stub, while Mono.Android's Dispose releases the object's reference
        /// to its Java peer.
        /// </summary>
        public virtual void Dispose() { }

        public override string ToString()
        {
            if (Boxed is Object[] arr) return "[Ljava.lang.Object;@" + arr.GetHashCode().ToString("x");
            return Boxed != null ? Convert.ToString(Boxed, System.Globalization.CultureInfo.InvariantCulture) : GetType().FullName.ToLowerInvariant() + "@" + GetHashCode().ToString("x");
        }

        /// <summary>
        /// These conversions keep the .NET value inside a plain Object in this stub, whereas
        /// Mono.Android wraps it in Java.Lang.String, Java.Lang.Integer and the like, so type tests
        /// against those classes fail here.
        /// </summary>
        public static implicit operator Object(string value) { return value == null ? null : new Object(value); }
        public static implicit operator Object(bool value) { return new Object(value); }
        public static implicit operator Object(int value) { return new Object(value); }
        public static implicit operator Object(long value) { return new Object(value); }
        public static implicit operator Object(double value) { return new Object(value); }
        public static implicit operator Object(Object[] value) { return value == null ? null : new Object(value); }

        public static explicit operator string(Object value) { return value?.ToString(); }
        public static explicit operator bool(Object value) { return Convert.ToBoolean(value.Boxed); }
        public static explicit operator int(Object value) { return Convert.ToInt32(value.Boxed); }
        public static explicit operator long(Object value) { return Convert.ToInt64(value.Boxed); }
        public static explicit operator double(Object value) { return Convert.ToDouble(value.Boxed); }
        public static explicit operator Object[](Object value)
        {
            if (value == null) return null;
            if (value.Boxed is Object[] arr) return arr;
            throw new InvalidCastException("Not a Java array: " + value);
        }
    }

    public sealed class Runnable : Object, IRunnable
    {
        readonly Action handler;
        public Runnable(Action handler) { this.handler = handler; }
        public void Run() { handler(); }
    }
}

namespace Java.Security
{
    public class NoSuchAlgorithmException : Exception
    {
        public NoSuchAlgorithmException(string message) : base(message) { }
    }

    public sealed class MessageDigest : Java.Lang.Object
    {
        readonly System.Security.Cryptography.HashAlgorithm algorithm;
        readonly List<byte> input = new List<byte>();

        MessageDigest(System.Security.Cryptography.HashAlgorithm algorithm) { this.algorithm = algorithm; }

        /// <summary>
        /// Only SHA-1 (as SHA, SHA-1 or SHA1), SHA-256 and MD5 are recognized in this stub. Android
        /// also supplies SHA-512, which throws NoSuchAlgorithmException here.
        /// </summary>
        public static MessageDigest GetInstance(string algorithm)
        {
            switch (algorithm.ToUpperInvariant())
            {
                case "SHA": case "SHA-1": case "SHA1": return new MessageDigest(System.Security.Cryptography.SHA1.Create());
                case "SHA-256": return new MessageDigest(System.Security.Cryptography.SHA256.Create());
                case "MD5": return new MessageDigest(System.Security.Cryptography.MD5.Create());
                default: throw new NoSuchAlgorithmException(algorithm + " MessageDigest not available");
            }
        }

        public void Update(byte[] bytes) { input.AddRange(bytes); }

        public byte[] Digest()
        {
            byte[] hash = algorithm.ComputeHash(input.ToArray());
            input.Clear();
            return hash;
        }
    }
}

namespace Android.Runtime
{
    public interface IJavaObject { }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null) return null;
            return instance as TResult ?? throw new InvalidCastException(instance.GetType().FullName + " is not a " + typeof(TResult).FullName);
        }
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e) { Exception = e; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        // An exception escaped main-thread work: the app's handlers see it; unless one sets Handled, the app dies (the host rethrows).
        internal static bool RaiseUnhandled(Exception e)
        {
            var args = new RaiseThrowableEventArgs(e);
            UnhandledExceptionRaiser?.Invoke(null, args);
            return args.Handled;
        }

        internal static void ClearHandlers() { UnhandledExceptionRaiser = null; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }
}
