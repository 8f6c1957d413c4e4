/*
 * Parses one tab-separated scan line into an access point record, and turns its security text into
 * a display label plus numeric auth and enc codes.
 */
using System;
using System.Linq;

namespace TalraVex
{
    class WAP
    {
        /// <summary>
        /// Expects at least five tab-separated fields, in the order MAC, freq, sense, security,
        /// SSID; with fewer fields an index throws. auth and enc are zeroed before security is
        /// assigned, because the setter leaves enc unchanged for WEP and open networks.
        /// </summary>
        public WAP(string param)
        {
            string[] parameters = param.Split('\t');

            this.auth = 0;
            this.enc = 0;
            this.MAC = parameters[0];
            this.freq = parameters[1];
            this.sense = parameters[2];
            this.security = parameters[3];
            this.SSID = parameters[4];
        }
        public string MAC { get; set; }
        public string freq { get; set; }
        public string sense { get; set; }

        private string _security = string.Empty;
        public string security
        {
            get
            {
                return _security;
            }
            // Example: "[WPA-PSK-CCMP][WPA2-PSK-CCMP]" matches WPA- (WPAPSK, auth 2), then WPA2-
            // with ret already set ("WPAPSK/WPA2PSK", auth 4), then CCMP without CCMP+ (" + AES",
            // enc 1). The OWE, SAE and RSN labels are reached only when WPA2- is present and WPA-
            // is not.
            set
            {
                string ret = string.Empty;
                if (value.Contains("WPA-"))
                {
                    ret = "WPAPSK";
                    this.auth = 2;
                }
                if (value.Contains("WPA2-"))
                {
                    if (ret == string.Empty)
                    {
                        if (value.Contains("OWE"))
                        {
							ret = "WPA3OWE";
							this.auth = 5;
						}
                        else if (value.Contains("SAE"))
                        {
							ret = "WPA3SAE";
							this.auth = 6;
						}
                        else if (value.Contains("RSN"))
                        {
							ret = "WPA2RSN";
							this.auth = 7;
						}
						else
                        {
							ret = "WPA2PSK";
							this.auth = 3;
						}
                    }
                    else
                    {
                        ret += "/WPA2PSK";
                        this.auth = 4;
                    }
                }
                if (ret != string.Empty)
                {
                    if (value.Contains("CCMP+"))
                    {
                        ret += " + TKIP/AES";
                        this.enc = 2;
                    }
                    else if (value.Contains("CCMP"))
                    {
                        ret += " + AES";
                        this.enc = 1;
                    }
                    else if(this.auth == 6 || this.auth == 7)
                    {
						ret += " + AES";
						this.enc = 1;
					}
					else
                    {
                        ret += " + TKIP";
                        this.enc = 0;
                    }
                }

                else if (value.Contains("[WEP]"))
                {
                    ret = "WEP";
                    this.auth = 1;
                }
                else
                {
                    ret = "No Security";
                    this.auth = 0;
                }
                this._security = ret;
            }
        }
        public string SSID { get; set; }
        public bool HasSecurity()
        {
            // Compares against the stored label, so WEP counts as having security.
            return this._security.CompareTo("No Security") != 0;
        }
        public bool IsWEP()
        {
            return this._security.CompareTo("WEP") == 0;
        }
        public int auth { get; set; }
        public int enc { get; set; }
    }
}
