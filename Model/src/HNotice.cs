/*
 * Carries the state of one downloadable item: a status that starts as NotDownload, a local file
 * name, a server name, a progress value, a free-form tag and a flag. Members are independent
 * fields with plain accessors, so callers must keep Status and Process consistent themselves.
 */
using System;
namespace Model
{
    public class HNotice
    {
        private DownloadStaus status = DownloadStaus.NotDownload;

        /// <summary>
        /// Each instance gets its own name: Guid.ToString() yields 36 characters, so the default is
        /// 40 characters ending in .zip.
        /// </summary>
        private string localname = Guid.NewGuid().ToString() + ".zip";

        private string servername;

        private float process = 0f;

        private object tag;

        private bool isInXMLFile = false;

        public bool IsInXMLFile
        {
            get
            {
                return isInXMLFile;
            }
            set
            {
                isInXMLFile = value;
            }
        }

        public object Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        public float Process
        {
            get
            {
                return process;
            }
            set
            {
                process = value;
            }
        }

        public string Localname
        {
            get
            {
                return localname;
            }
            set
            {
                localname = value;
            }
        }

        public string Servername
        {
            get
            {
                return servername;
            }
            set
            {
                servername = value;
            }
        }

        public DownloadStaus Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public HNotice()
        {
        }

        /// <summary>
        /// Field initializers run before this body, so status, localname, process and the flag
        /// still get their defaults.
        /// </summary>
        public HNotice(string servername)
        {
            this.servername = servername;
        }
    }
}
