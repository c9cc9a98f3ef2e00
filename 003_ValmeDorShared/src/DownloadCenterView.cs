/*
 * Holds one downloadable item's record and renders a subset of its fields as labelled text lines
 * through ToString.
 */
using System;
using System.Text;

namespace ValmeDor.Shared
{
    public class DownloadCenterView
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Int16 Category { get; set; }
        public string Version { get; set; }
        public string DisplayVersion { get; set; }
        public string Serial { get; set; }
        public string Link1 { get; set; }
        public string Link2 { get; set; }
        public string Link3 { get; set; }
        public string Des { get; set; }
        public Int16 Active { get; set; }
        public string LDateTime { get; set; }
        public string TitleCategory { get; set; }
        public string AppName { get; set; }

        /// <summary>
        /// Enabled is a bool, unlike the Int16 Active above it, and nothing here keeps the two in
        /// step.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Builds one "Label:value" line per field with AppendLine, so each line ends with
        /// Environment.NewLine, and DisplayVersion, Active, LDateTime and Enabled are not written.
        /// The ?. on string fields turns a null into an empty value, so ID 7 with Name null gives
        /// "ID:7" then "Name:" rather than throwing.
        /// </summary>
        public override string ToString()
        {
            var Detail = new StringBuilder();
            Detail.AppendLine("ID:" + this.ID.ToString());
            Detail.AppendLine("Name:" + this.Name?.ToString());
            Detail.AppendLine("Category:" + this.Category.ToString());
            Detail.AppendLine("Version:" + this.Version?.ToString());
            Detail.AppendLine("Serial:" + this.Serial?.ToString());
            Detail.AppendLine("Link1:" + this.Link1?.ToString());
            Detail.AppendLine("Link2:" + this.Link2?.ToString());
            Detail.AppendLine("Link3:" + this.Link3?.ToString());
            Detail.AppendLine("Des:" + this.Des?.ToString());
            Detail.AppendLine("TitleCategory:" + this.TitleCategory?.ToString());
            Detail.AppendLine("AppName:" + this.AppName?.ToString());
            return Detail.ToString();
        }
    }
}
