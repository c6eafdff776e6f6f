using System;
using System.IO;
using System.Net;
using System.Xml;

namespace ZZBox
{
    public class Alexa
    {
        /// <summary>
        /// Returns null on any failure (network, timeout, malformed XML); fields whose element or
        /// attribute is absent stay unset.
        /// </summary>
        public static AlexaInfos GetAlexa(string domain)
        {
            // The wid parameter is a random five-digit value from 10000 to 99998, since Next's
            // upper bound is exclusive.
            Random ran = new Random();
            string urlStr = "http://data.alexa.com/data/?cli=10&dat=snba&ver=7.0&cdt=alx_vw=20&wid=" + ran.Next(10000, 99999).ToString() + "&act=&ss=&bw=964&t=0&ttl=&vis=1&rq=4&url=" + domain;
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(urlStr);
                request.Timeout = 20000;
                response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                AlexaInfos info = new ZZBox.AlexaInfos();
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver keeps the parser from fetching external entities or DTDs named
                // in the response.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(stream);

                XmlNodeList xnl0 = xmlDoc.GetElementsByTagName("SITE");
                // When several matching elements carry the attribute, the last one wins for each
                // field.
                for (int i = 0; i < xnl0.Count; i++)
                {
                    if (xnl0[i].Attributes["TITLE"] != null)
                    {
                        info.Title = xnl0[i].Attributes["TITLE"].Value;
                    }
                    if (xnl0[i].Attributes["DESC"] != null)
                    {
                        info.Desc = xnl0[i].Attributes["DESC"].Value;
                    }

                }

                XmlNodeList xnl1 = xmlDoc.GetElementsByTagName("CREATED");
                for (int i = 0; i < xnl1.Count; i++)
                {
                    if (xnl1[i].Attributes["DATE"] != null)
                    {
                        info.Created = xnl1[i].Attributes["DATE"].Value;
                    }
                }

                XmlNodeList xnl2 = xmlDoc.GetElementsByTagName("LANG");
                for (int i = 0; i < xnl2.Count; i++)
                {
                    if (xnl2[i].Attributes["LEX"] != null)
                    {
                        info.Language = xnl2[i].Attributes["LEX"].Value;
                    }
                }

                XmlNodeList xnl3 = xmlDoc.GetElementsByTagName("OWNER");
                for (int i = 0; i < xnl3.Count; i++)
                {
                    if (xnl3[i].Attributes["NAME"] != null)
                    {
                        info.OwnerName = xnl3[i].Attributes["NAME"].Value;
                    }
                }

                XmlNodeList xnl4 = xmlDoc.GetElementsByTagName("PHONE");
                for (int i = 0; i < xnl4.Count; i++)
                {
                    if (xnl4[i].Attributes["NUMBER"] != null)
                    {
                        info.Phone = xnl4[i].Attributes["NUMBER"].Value;
                    }
                }

                XmlNodeList xnl5 = xmlDoc.GetElementsByTagName("ADDR");
                for (int i = 0; i < xnl5.Count; i++)
                {
                    if (xnl5[i].Attributes["STREET"] != null)
                    {
                        info.Address = xnl5[i].Attributes["STREET"].Value;
                    }
                }

                // Only the last CAT title is kept even if the site is listed in several
                // categories.
                XmlNodeList xnl6 = xmlDoc.GetElementsByTagName("CAT");
                for (int i = 0; i < xnl6.Count; i++)
                {
                    if (xnl6[i].Attributes["TITLE"] != null)
                    {
                        info.Category = xnl6[i].Attributes["TITLE"].Value;
                    }
                }

                XmlNodeList xnl7 = xmlDoc.GetElementsByTagName("POPULARITY");
                for (int i = 0; i < xnl7.Count; i++)
                {
                    if (xnl7[i].Attributes["TEXT"] != null)
                    {
                        info.Rank = xnl7[i].Attributes["TEXT"].Value;
                    }
                }

                // TEXT and PCT are read independently, so Speed and SpeedNum can come from
                // different SPEED elements or be set alone.
                XmlNodeList xnl8 = xmlDoc.GetElementsByTagName("SPEED");
                for (int i = 0; i < xnl8.Count; i++)
                {
                    if (xnl8[i].Attributes["TEXT"] != null)
                    {
                        info.Speed = xnl8[i].Attributes["TEXT"].Value;
                    }
                    if (xnl8[i].Attributes["PCT"] != null)
                    {
                        info.SpeedNum = xnl8[i].Attributes["PCT"].Value;
                    }
                }

                return info;
            }
            catch (Exception)
            {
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
