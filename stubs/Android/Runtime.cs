// Stand-in for Mono.Android's runtime and Java interop types that the app names.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    /// <summary>Hands the app's resource ids to the libraries' Resource classes, once.</summary>
    public static class ResourceIdManager
    {
        static bool done;

        public static void UpdateIdValues()
        {
            if (done) return;
            done = true;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var designer = (ResourceDesignerAttribute)Attribute.GetCustomAttribute(assembly, typeof(ResourceDesignerAttribute));
                if (designer?.IsApplication == true)
                    assembly.GetType(designer.FullName)?.GetMethod("UpdateIdValues")?.Invoke(null, null);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }
}

namespace Java.Lang
{
    public class Object : IDisposable
    {
        /// <summary>
        /// Does nothing here; Xamarin's Java.Lang.Object releases its handle to the Java peer
        /// object on Dispose.
        /// </summary>
        public virtual void Dispose() { }
    }

    public class String : Object
    {
        readonly string value;
        public String(string value) { this.value = value; }
        public override string ToString() => value;
    }

    /// <summary>A boxed int as an adapter hands it back; Convert works on it, as on Xamarin.</summary>
    public sealed class Integer : Object, IConvertible
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        public override string ToString() => value.ToString();
        IConvertible V => value;
        public TypeCode GetTypeCode() => TypeCode.Object;
        public bool ToBoolean(IFormatProvider p) => V.ToBoolean(p);
        public byte ToByte(IFormatProvider p) => V.ToByte(p);
        public char ToChar(IFormatProvider p) => V.ToChar(p);
        public DateTime ToDateTime(IFormatProvider p) => V.ToDateTime(p);
        public decimal ToDecimal(IFormatProvider p) => V.ToDecimal(p);
        public double ToDouble(IFormatProvider p) => V.ToDouble(p);
        public short ToInt16(IFormatProvider p) => V.ToInt16(p);
        public int ToInt32(IFormatProvider p) => value;
        public long ToInt64(IFormatProvider p) => V.ToInt64(p);
        public sbyte ToSByte(IFormatProvider p) => V.ToSByte(p);
        public float ToSingle(IFormatProvider p) => V.ToSingle(p);
        public string ToString(IFormatProvider p) => value.ToString(p);
        public object ToType(Type t, IFormatProvider p) => V.ToType(t, p);
        public ushort ToUInt16(IFormatProvider p) => V.ToUInt16(p);
        public uint ToUInt32(IFormatProvider p) => V.ToUInt32(p);
        public ulong ToUInt64(IFormatProvider p) => V.ToUInt64(p);
    }

    /// <summary>
    /// Derives straight from System.Exception here; in Xamarin, Java.Lang.Exception derives from
    /// Java.Lang.Throwable.
    /// </summary>
    public class Exception : System.Exception
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message) { }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }
}

namespace Java.IO
{
    /// <summary>A path, as java.io.File is.</summary>
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        /// <summary>
        /// Path.Combine drops dir when name is rooted, so new File("/a", "/b") gives "/b", unlike
        /// java.io.File, which gives "/a/b".
        /// </summary>
        public File(File dir, string name) : this(System.IO.Path.Combine(dir.Path, name)) { }
        public File(string dir, string name) : this(System.IO.Path.Combine(dir, name)) { }

        public string Path { get; }
        /// <summary>
        /// GetFullPath also folds away ".." and "." parts, which java.io.File.getAbsolutePath
        /// keeps.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public override string ToString() => Path;
    }
}
