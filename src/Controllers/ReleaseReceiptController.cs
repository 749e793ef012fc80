/*
 * Produces a release receipt as PDF bytes by running the Print_Receipt report on a remote
 * reporting server, with the towing id as its only parameter. The server URL, report folder and
 * login all come from appSettings.
 */
using RalbeRen.Models;
using Microsoft.Reporting.WebForms;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Web.Http;
namespace RalbeRen.Controllers
{
    public class ReleaseReceiptController : ApiController
    {
        [HttpGet]
        public ReleaseReceipt GET([Required, Display(Description = "Get Tow Details", ShortName = "Get Tow Details"), DataType(System.ComponentModel.DataAnnotations.DataType.PhoneNumber, ErrorMessage = "Input type must be integer"), RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")] int? TowingId)
        {
            ReleaseReceipt files = new ReleaseReceipt();
            string reportType = "pdf";
            string mimeType;
            string encoding;
            string fileNameExtension;
            string[] streams;
            Warning[] warnings;

            // Sets the rendered page to 12.5 by 11 inches, with half-inch top and bottom margins
            // and one-inch side margins.
            string deviceInfo =
            "<DeviceInfo>" +
            "  <OutputFormat>" + "pdf" + "</OutputFormat>" +
            "  <PageWidth>12.5in</PageWidth>" +
            "  <PageHeight>11in</PageHeight>" +
            "  <MarginTop>0.5in</MarginTop>" +
            "  <MarginLeft>1in</MarginLeft>" +
            "  <MarginRight>1in</MarginRight>" +
            "  <MarginBottom>0.5in</MarginBottom>" +
            "</DeviceInfo>";

            string reportPath = ConfigurationManager.AppSettings.Get("reportPath");
            string reportServicesURL = ConfigurationManager.AppSettings.Get("reportServicesURL");

            List<ReportParameter> paramList = new List<ReportParameter>();
            // A null TowingId becomes an empty string here; the third argument marks the parameter
            // as not visible.
            paramList.Add(new ReportParameter("Towing_Id", TowingId.ToString(), false));
            ReportViewer viewer = new ReportViewer();
            viewer.ProcessingMode = ProcessingMode.Remote;
            viewer.ServerReport.ReportServerUrl = new System.Uri(reportServicesURL);
            // The configured reportPath is joined directly to Print_Receipt, so the setting must
            // end with the folder separator.
            viewer.ServerReport.ReportPath = reportPath + "Print_Receipt";

            string identiy = ConfigurationManager.AppSettings.Get("reportServerLogin");
            string password = ConfigurationManager.AppSettings.Get("reportServerPwd");
            string domain = ConfigurationManager.AppSettings.Get("reportServer");
            viewer.ServerReport.ReportServerCredentials = new CustomReportCredentials(identiy, password, domain);

            viewer.ServerReport.SetParameters(paramList);
            viewer.ServerReport.Refresh();

            // Render returns the whole document in memory; the MIME type, extension, streams and
            // warnings it also reports are not used.
            byte[] bytes = viewer.ServerReport.Render(reportType, deviceInfo, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
            byte[] file = bytes;
            files.Receipt = file;
            return files;
        }
    }
}
