// Stands in for Android's Java.IO types (Xamarin.Android binding), mapped onto System.IO: only the members the app calls.
using System.IO;
using System.Text;

namespace Java.IO
{
    public interface ISerializable : Android.Runtime.IJavaObject { }

    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public class File : Java.Lang.Object
    {
        readonly string path;
        public File(string pathname) { path = pathname; }
        public File(File parent, string child) { path = System.IO.Path.Combine(parent.path, child); }

        public string Path => path;
        public string AbsolutePath => System.IO.Path.GetFullPath(path);
        public string Name => System.IO.Path.GetFileName(path.TrimEnd('/'));
        /// <summary>
        /// A bare file name gives an empty string here, where Java's getParent gives null.
        /// </summary>
        public string Parent => System.IO.Path.GetDirectoryName(path.TrimEnd('/'));
        public bool Exists() => System.IO.File.Exists(path) || Directory.Exists(path);
        public override string ToString() => path;
    }

    public abstract class InputStream : Java.Lang.Object
    {
        internal Stream stream;
        /// <summary>
        /// An empty buffer gives -1 here, where Java reads nothing and returns 0.
        /// </summary>
        public int Read(byte[] buffer)
        {
            int n = stream.Read(buffer, 0, buffer.Length);
            return n == 0 ? -1 : n;
        }
        public void Close() { stream.Close(); }
    }

    public class FileInputStream : InputStream
    {
        public FileInputStream(File file)
        {
            try { stream = System.IO.File.OpenRead(file.Path); }
            catch (System.IO.IOException e) { throw new IOException(e.Message); }
        }
    }

    public abstract class OutputStream : Java.Lang.Object
    {
        internal Stream stream;
        public void Write(byte[] buffer) { stream.Write(buffer, 0, buffer.Length); }
        public void Close() { stream.Close(); }
    }

    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(File file, bool append)
        {
            // Java throws FileNotFoundException when the file cannot be opened; here it is
            // IOException, and a denied access passes through as .NET's
            // UnauthorizedAccessException.
            try { stream = new FileStream(file.Path, append ? FileMode.Append : FileMode.Create, FileAccess.Write); }
            catch (System.IO.IOException e) { throw new IOException(e.Message); }
        }
    }

    public abstract class Reader : Java.Lang.Object
    {
        internal TextReader reader;
        public int Read(char[] buffer)
        {
            int n = reader.Read(buffer, 0, buffer.Length);
            return n == 0 ? -1 : n;
        }
    }

    public class InputStreamReader : Reader
    {
        public InputStreamReader(Stream stream, string charsetName)
        {
            reader = new StreamReader(stream, Encoding.GetEncoding(charsetName));
        }
    }

    public class BufferedReader : Reader
    {
        public BufferedReader(Reader input) { reader = input.reader; }
    }

    public abstract class Writer : Java.Lang.Object
    {
        internal readonly StringBuilder buffer = new StringBuilder();
        public void Write(char[] cbuf, int off, int len) { buffer.Append(cbuf, off, len); }
        public void Write(string str, int off, int len) { buffer.Append(str, off, len); }
    }

    public class StringWriter : Writer
    {
        public StringWriter() { }
        public override string ToString() => buffer.ToString();
        public void Close() { }
    }
}

namespace Java.Util.Concurrent
{
    public interface IExecutor : Android.Runtime.IJavaObject { }
}
