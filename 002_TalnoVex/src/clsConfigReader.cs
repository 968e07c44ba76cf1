/*
 * Reads server addresses from an encrypted config file and refreshes them from the network. Each
 * line is decrypted with ConfigEncryptDecrypt; lines containing "link=" become link URLs and every
 * other line becomes a data-server entry, both lowercased with the prefix removed. LoadConfig
 * builds both lists from the local file. FillServerArray downloads a fresh copy from the link URLs
 * in turn, checks it, saves it over the local file and refills the same lists. CheckInternet
 * probes two public web sites.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;

namespace TalnoVex
{
    public class clsConfigReader
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckInternet()
        {
            HttpWebResponse response = null;
            try
            {
                // GetResponse throws on network errors and on error status codes, so a failure on
                // the first site goes to the catch and returns false without trying the second.
                response = (HttpWebResponse)((HttpWebRequest)WebRequest.Create("http://www.google.co.in")).GetResponse();
                if (HttpStatusCode.OK == response.StatusCode)
                {
                    return true;
                }

                response = (HttpWebResponse)((HttpWebRequest)WebRequest.Create("http://www.bing.com")).GetResponse();
                if (HttpStatusCode.OK == response.StatusCode)
                {
                    return true;
                }

                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                if (response != null && response.StatusCode == HttpStatusCode.OK)
                {
                    response.Close();
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool LoadConfig
        (
            string sConfigPath, 
            out ArrayList sLinkServrArrList, out ArrayList sDataServrArrList
        )
        {
            // Stays false unless the file was read without error and both lists end up non-empty.
            bool blnIsConfig = false;
            sLinkServrArrList = new ArrayList();
            sDataServrArrList = new ArrayList();

            try
            {
                string line = "";
                // A missing file leaves both out lists empty, so false is returned and no error is
                // logged.
                if (System.IO.File.Exists(sConfigPath))
                {

                    StreamReader colServLines = new StreamReader(sConfigPath);

                    try
                    {
                        while ((line = colServLines.ReadLine()) != null)
                        {
                            line = ConfigEncryptDecrypt.Decrypt(line);
                            // The test runs on the lowercased line, so "LINK=" matches too; every
                            // other line goes to the data list, whatever it holds.
                            if (line.ToLower().Contains("link="))
                            {
                                sLinkServrArrList.Add(line.ToLower().Replace("link=", ""));
                            }
                            else
                            {
                                sDataServrArrList.Add(line.ToLower().Replace("server=", ""));
                            }
                        }

                        blnIsConfig = true;
                    }
                    catch(System.Exception exc)
                    {
                        // A read or decrypt failure is logged; the lists keep the lines read
                        // before it.
                        clsErrorWrite.WriteLogFiles(exc);
                        blnIsConfig = false;
                    }
                    finally
                    {
                        colServLines.Close();
                    }
                }

                if (sLinkServrArrList.Count == 0 || sDataServrArrList.Count == 0)
                {
                    // return false if any of the server list contains 0 entries.
                    blnIsConfig = false;
                }
            }
            catch (System.Exception exc)
            {
                clsErrorWrite.WriteLogFiles(exc);
            }

            return blnIsConfig;
        }
        
        /// <summary>
        /// Tries each URL in sLinkServrArrList in order until one yields a usable list, then
        /// replaces the local file and both lists with it. Returns true on success and false when
        /// every link fails or a later step throws; a failure before the lists are cleared leaves
        /// them as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FillServerArray
       (
           string sConfigPath, 
           ref ArrayList sLinkServrArrList, 
           ref ArrayList sDataServrArrList
        )
        {
            string sColLines = "";
            bool blnIsReEstablishedConnection = false; 

            try
            {
                int index = 0;
                while ((blnIsReEstablishedConnection == false))
                {
                    //Download the Link file from server.
                    WebClient Client = new WebClient();
                    Stream strm = null;
                    try
                    {
                        // Past the last link the loop breaks with the flag false. For example,
                        // with links [A, B]: A throws, index becomes 1 and B is tried; if B also
                        // throws, index 2 ends the loop.
                        if (index < sLinkServrArrList.Count)
                        {
                            strm = Client.OpenRead(sLinkServrArrList[index].ToString());
                            // The flag is set before the content is checked; the check below
                            // resets it when the content is unusable.
                            sColLines = new StreamReader(strm).ReadToEnd();
                            blnIsReEstablishedConnection = true;
                            strm.Close();
                        }
                        else
                        {
                            // Even after trying all the servers no luck found.
                            // break the while loop until next login request/start of app.
                            break; 
                        }
                    }
                    catch (System.Exception exc)
                    {
                        index++;
                        if (strm != null)
                        {
                            strm.Close();
                        }
                        continue;
                    }

                    // CRLF is folded to LF first, so lines split the same way with either line
                    // ending.
                    string[] sArray = sColLines.Replace("\r\n", "\n").Split('\n');

                    string line = "";

                    bool blnHasDataServer = false;

                    // main
                    for (int lineCount = 0; lineCount < sArray.Length; lineCount++)
                    {
                        line = ConfigEncryptDecrypt.Decrypt(sArray[lineCount]);

                        // dont store link info
                        if (!line.ToLower().Contains("link="))
                        {
                            // A first data line that is not an IP leaves blnHasDataServer false,
                            // so the next link server is tried.
                            IPAddress unused;
                            if (IPAddress.TryParse(line.ToLower().Replace("server=", ""), out unused))
                                blnHasDataServer = true;
                            break;
                        }
                    }

                    if (!blnHasDataServer)
                    {
                        // If from the server we dont find any correct IP then 
                        // continue the while loop by trying other servers.
                        index++;
                        blnIsReEstablishedConnection = false; 
                        continue;
                    }
                    
                    // Correct info found i.e. IP server found and 
                    // Link could be found. We could connect to a server.
                    StreamWriter clsStr = new StreamWriter(sConfigPath);
                    // The text is saved as downloaded, still encrypted, overwriting sConfigPath,
                    // so a later LoadConfig reads the same list.
                    clsStr.Write(sColLines);
                    clsStr.Close();

                    //Clearing ArrayList
                    sLinkServrArrList.Clear();
                    // The lists are cleared in place and refilled, so the caller's own ArrayList
                    // objects hold the new entries.
                    sDataServrArrList.Clear();

                    //Loop for fetching server from file
                    for (int lineCount = 0; lineCount < sArray.Length; lineCount++)
                    {
                        // Same split as LoadConfig: lowercased, "link=" lines to the link list,
                        // all others to the data list with "server=" removed.
                        line = ConfigEncryptDecrypt.Decrypt(sArray[lineCount]);
                        if (line.ToLower().Contains("link="))
                        {
                            sLinkServrArrList.Add(line.ToLower().Replace("link=", ""));
                        }
                        else
                        {
                            sDataServrArrList.Add(line.ToLower().Replace("server=", ""));
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Covers failures outside the per-download catch, such as writing the config file.
                blnIsReEstablishedConnection = false;
                clsErrorWrite.WriteLogFiles(exc);
            }

            //Return Boolean Value With The Response And Server
            return blnIsReEstablishedConnection;
        }

    }
}
