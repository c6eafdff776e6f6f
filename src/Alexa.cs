/*
 * Queries the Alexa data service for one domain and flattens the XML reply into an AlexaInfos
 * object. GetAlexa builds the request URL, reads the response stream straight into an XmlDocument,
 * then walks a fixed set of element names, copying one attribute into each field. Any failure,
 * from the network call to parsing, yields null instead of an exception, and the response is
 * closed on every path.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;

namespace ZZBox
{
    public class Alexa
    {
        public static AlexaInfos GetAlexa(string domain)
        {
            Random ran = new Random();
            // The wid parameter is a random number from 10000 to 99998, because Next excludes its
            // upper bound. The domain is appended as given, without URL encoding.
            string urlStr = "http://data.alexa.com/data/?cli=10&dat=snba&ver=7.0&cdt=alx_vw=20&wid=" + ran.Next(10000, 99999).ToString() + "&act=&ss=&bw=964&t=0&ttl=&vis=1&rq=4&url=" + domain;
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(urlStr);
                // Timeout is in milliseconds, so the request gives up after 20 seconds and the
                // resulting exception lands in the catch below.
                request.Timeout = 20000;
                response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                AlexaInfos info = new AlexaInfos();
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the reply
                // references.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(stream);

                // Each loop below visits every match, so when a tag occurs more than once the last
                // element carrying the attribute wins. Fields whose tag or attribute is absent are
                // left unassigned. TITLE and DESC are checked separately and may come from
                // different SITE elements.
                XmlNodeList xnlSite = xmlDoc.GetElementsByTagName("SITE");
                for (int i = 0; i < xnlSite.Count; i++)
                {
                    if (xnlSite[i].Attributes["TITLE"] != null)
                    {
                        info.Title = xnlSite[i].Attributes["TITLE"].Value;
                    }
                    if (xnlSite[i].Attributes["DESC"] != null)
                    {
                        info.Desc = xnlSite[i].Attributes["DESC"].Value;
                    }

                }

                XmlNodeList xnlCreated = xmlDoc.GetElementsByTagName("CREATED");
                for (int i = 0; i < xnlCreated.Count; i++)
                {
                    if (xnlCreated[i].Attributes["DATE"] != null)
                    {
                        info.Created = xnlCreated[i].Attributes["DATE"].Value;
                    }
                }

                XmlNodeList xnlLang = xmlDoc.GetElementsByTagName("LANG");
                for (int i = 0; i < xnlLang.Count; i++)
                {
                    if (xnlLang[i].Attributes["LEX"] != null)
                    {
                        info.Language = xnlLang[i].Attributes["LEX"].Value;
                    }
                }

                XmlNodeList xnlOwner = xmlDoc.GetElementsByTagName("OWNER");
                for (int i = 0; i < xnlOwner.Count; i++)
                {
                    if (xnlOwner[i].Attributes["NAME"] != null)
                    {
                        info.OwnerName = xnlOwner[i].Attributes["NAME"].Value;
                    }
                }

                XmlNodeList xnlPhone = xmlDoc.GetElementsByTagName("PHONE");
                for (int i = 0; i < xnlPhone.Count; i++)
                {
                    if (xnlPhone[i].Attributes["NUMBER"] != null)
                    {
                        info.Phone = xnlPhone[i].Attributes["NUMBER"].Value;
                    }
                }

                XmlNodeList xnlAddr = xmlDoc.GetElementsByTagName("ADDR");
                for (int i = 0; i < xnlAddr.Count; i++)
                {
                    if (xnlAddr[i].Attributes["STREET"] != null)
                    {
                        info.Address = xnlAddr[i].Attributes["STREET"].Value;
                    }
                }

                XmlNodeList xnlCat = xmlDoc.GetElementsByTagName("CAT");
                for (int i = 0; i < xnlCat.Count; i++)
                {
                    if (xnlCat[i].Attributes["TITLE"] != null)
                    {
                        info.Category = xnlCat[i].Attributes["TITLE"].Value;
                    }
                }

                XmlNodeList xnlPopularity = xmlDoc.GetElementsByTagName("POPULARITY");
                for (int i = 0; i < xnlPopularity.Count; i++)
                {
                    if (xnlPopularity[i].Attributes["TEXT"] != null)
                    {
                        info.Rank = xnlPopularity[i].Attributes["TEXT"].Value;
                    }
                }

                // SPEED supplies two fields: the TEXT attribute goes to Speed and the PCT
                // attribute goes to SpeedNum, both kept as strings.
                XmlNodeList xnlSpeed = xmlDoc.GetElementsByTagName("SPEED");
                for (int i = 0; i < xnlSpeed.Count; i++)
                {
                    if (xnlSpeed[i].Attributes["TEXT"] != null)
                    {
                        info.Speed = xnlSpeed[i].Attributes["TEXT"].Value;
                    }
                    if (xnlSpeed[i].Attributes["PCT"] != null)
                    {
                        info.SpeedNum = xnlSpeed[i].Attributes["PCT"].Value;
                    }
                }

                return info;
            }
            catch (Exception)
            {
                // Callers must check for null. A timeout, an HTTP error status, malformed XML or
                // any other exception all end here, and no detail is kept.
                return null;
            }
            finally
            {
                // Closed on failure too, so the connection goes back to the pool.
                if (response != null)
                {
                    response.Close();
                }
            }


        }
    }
}
