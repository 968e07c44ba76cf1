using Android.Content.Res;
using Android.Util;
using TalnoVex;
using System;
using System.IO;
using System.Linq;
using System.Text;
using Android.Content;
using Java.IO;

namespace WELTEVIA.APP.Classes
{
    /// <summary>
    /// Reads xml file from Assets & wriite xml file to android internal storage 
    /// </summary>
    public class clsXmlParser
    {
        public clsXmlParser()
        {
        }

        /// <summary>
        /// Reads xml data from xml file stored in assests folder and returns the data as string
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="xmlFile"></param>
        /// <returns></returns>
        public string ReadXMLFromAssets(Context activity, string xmlFile)
        {
            // Stays null if the asset cannot be opened. The method then returns an empty string,
            // not null.
            Stream stream = null;
            Writer writer = new Java.IO.StringWriter();
            // Always false, so the asset is always opened.
            bool IsMigrationRequired = false;
            try
            {
                if (IsMigrationRequired == false)
                {
                    AssetManager asset = activity.Assets;
                    try
                    {
                        stream = asset.Open(xmlFile);
                    }
                    catch (Java.IO.IOException e)
                    {
                        Log.Error("WELTEVIA", e.Message);
                    }
                }

                if (stream != null)
                {
                    char[] buffer = new char[1024];
                    try
                    {
                        // The asset is decoded as UTF-8 in 1024-character chunks.
                        Reader reader = new BufferedReader(new InputStreamReader(stream, "UTF-8"));
                        int n;
                        while ((n = reader.Read(buffer)) != -1)
                        {
                            writer.Write(buffer, 0, n);
                        }
                    }
                    catch (Java.IO.IOException e)
                    {
                        Log.Error("WELTEVIA", e.Message);
                        // A read failure returns null, while an open failure returns "". Callers
                        // have to handle both.
                        return null;
                    }
                    finally
                    {
                        stream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
            return writer.ToString();
        }

        /// <summary>
        /// Reads data from files if any error occurs returns empty string
        /// </summary>
        /// <param name="context"></param>
        /// <param name="xmlFile"></param>
        /// <returns></returns>
        public string ReadFromFile(Context context, string xmlFile)
        {
            Java.IO.InputStream inputStream = null;
            try
            {
                Java.IO.StringWriter writer = new Java.IO.StringWriter();
                // The file lives in the app's private FilesDir. A missing file raises an
                // exception, which is logged, and "" is returned.
                inputStream = new FileInputStream(new Java.IO.File(context.FilesDir, xmlFile));
                byte[] bytes = new byte[1024];
                // The decoder keeps a character split between two chunks until its last bytes come.
                Decoder decoder = Encoding.UTF8.GetDecoder();
                char[] chars = new char[Encoding.UTF8.GetMaxCharCount(bytes.Length)];
                int numRead;
                while ((numRead = inputStream.Read(bytes)) != -1)
                {
                    writer.Write(chars, 0, decoder.GetChars(bytes, 0, numRead, chars, 0));
                }
                var strData = writer.ToString();
                writer.Close();

                Log.Info("WELTEVIA", "File path ***" + Path.Combine(context.FilesDir.AbsolutePath, xmlFile) + "****");
                return strData;
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
            finally
            {
                if (inputStream != null)
                {
                    inputStream.Close();
                }
            }
            return "";
        }

        /// <summary>
        /// Writes required string to physical file stored in the App's directory of Android Internal storage
        /// </summary>
        /// <param name="context"></param>
        /// <param name="xmlFile"></param>
        /// <param name="xmlData"></param>
        public void WriteXMLToFile(Context context, string xmlFile, string xmlData)
        {
            try
            {
                Java.IO.File path = new Java.IO.File(context.FilesDir, xmlFile);
                // Passing false as the append flag truncates any existing file, so each call
                // replaces the whole content.
                FileOutputStream os = new FileOutputStream(path, false);
                // Written as UTF-8 to match the decoding in ReadFromFile.
                os.Write(Encoding.UTF8.GetBytes(xmlData));
                os.Close();
                Log.Info("WELTEVIA", path.Path + "  *************Done**************");
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

    }
}
