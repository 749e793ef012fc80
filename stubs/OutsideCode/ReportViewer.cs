// Stand-in for the ReportViewer control (Microsoft.Reporting.WebForms) and the report server it calls,
// which no registry here serves. The report server is a renderer, so this plain stand-in renders the
// named report as one page naming the report and its parameters: PDF when asked for "pdf", else a
// PNG image.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Text;

namespace Microsoft.Reporting.WebForms
{
    public enum ProcessingMode { Local, Remote }

    public interface IReportServerCredentials
    {
        WindowsIdentity ImpersonationUser { get; }
        ICredentials NetworkCredentials { get; }
        bool GetFormsCredentials(out Cookie authCookie, out string userName, out string password, out string authority);
    }

    public sealed class Warning
    {
        public string Message { get; internal set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value, bool visible)
        {
            Name = name;
            Values = new List<string> { value };
            Visible = visible;
        }

        public string Name { get; set; }
        public List<string> Values { get; private set; }
        public bool Visible { get; set; }
    }

    public class ReportViewer
    {
        public ReportViewer()
        {
            ServerReport = new ServerReport();
        }

        public ProcessingMode ProcessingMode { get; set; }
        public ServerReport ServerReport { get; private set; }
    }

    public class ServerReport
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public Uri ReportServerUrl { get; set; }
        public string ReportPath { get; set; }
        public IReportServerCredentials ReportServerCredentials { get; set; }

        public void SetParameters(IEnumerable<ReportParameter> values)
        {
            foreach (var p in values)
            {
                parameters.RemoveAll(x => x.Name == p.Name);
                parameters.Add(p);
            }
        }

        public void Refresh()
        {
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            if (string.IsNullOrEmpty(ReportPath))
                throw new InvalidOperationException("The report path is not set.");
            var lines = new List<string> { "Report: " + ReportPath.Split('/').Last() };
            lines.AddRange(parameters.Select(p => p.Name + ": " + string.Join(", ", p.Values)));
            encoding = null;
            streams = new string[0];
            warnings = new Warning[0];
            if (string.Equals(format, "pdf", StringComparison.OrdinalIgnoreCase))
            {
                mimeType = "application/pdf";
                fileNameExtension = "pdf";
                return Pdf(lines);
            }
            mimeType = "image/png";
            fileNameExtension = "png";
            using (var bitmap = new Bitmap(400, 600))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 12))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(Color.White);
                for (int i = 0; i < lines.Count; i++)
                    graphics.DrawString(lines[i], font, Brushes.Black, 10, 10 + i * 24);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        private static byte[] Pdf(List<string> lines)
        {
            var text = new StringBuilder("BT /F1 12 Tf 72 720 Td 16 TL");
            foreach (var line in lines)
                text.Append(" (").Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '");
            text.Append(" ET");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
