/*
 * Produces a tow slip for a towing record. GET asks a remote report server to render the
 * Zebra_Print report with the Towing_Id parameter as a PNG on a 4 by 6 inch page with no margins,
 * and returns the bytes as a downloadable attachment. The report folder, server URL and login come
 * from appSettings. On any failure the response is 417 Expectation Failed with the exception
 * message as text, and the error is logged.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using log4net;
using System.IO;
using Microsoft.Reporting.WebForms;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Web.Http.Description;

namespace RalbeRen.Controllers
{
    public class BarcodeController : System.Web.Http.ApiController
    {
        private byte[] _buffer = null;
        private string _productId = "";
        private string _productName = "";
        private double _dpi = 300.0;
        /// <summary>
        /// log4net logger for this controller; entry, exit and errors of GET are written through
        /// it.
        /// </summary>
        private ILog log = log4net.LogManager.GetLogger(typeof(BarcodeController));

        [System.Web.Http.HttpGet]
        public HttpResponseMessage GET(
           [Required]
           [Display(Description = "Create Tow Slip", ShortName = "Create Tow Slip")]
            [DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
            [RegularExpression(@"^([0-9])$", ErrorMessage = "Invalid Data")]
             int? Towingid)
        {
            byte[] bytes = null;
            HttpResponseMessage httpResponseMessage = null;

            try
            {
                log.Info("Enter BarCode");
                string format = "Image";
                string encoding = "";
                string mimeType = "";
                string extension;
                Warning[] warnings;
                string[] streams;
                byte[] renderedBytes;
                // Device settings for the Image renderer: OutputFormat selects PNG and the page
                // size matches a 4 by 6 inch label with zero margins.
                string deviceInfo =
                  "<DeviceInfo>" +
                  "  <OutputFormat>Png</OutputFormat>" +
                  "  <PageWidth>4in</PageWidth>" +
                  "  <PageHeight>6in</PageHeight>" +
                  "  <MarginTop>0in</MarginTop>" +
                  "  <MarginLeft>0in</MarginLeft>" +
                  "  <MarginRight>0in</MarginRight>" +
                  "  <MarginBottom>0in</MarginBottom>" +
                  "</DeviceInfo>";

              
                string reportPath = System.Configuration.ConfigurationManager.AppSettings.Get("reportPath");
                string reportServicesURL = System.Configuration.ConfigurationManager.AppSettings.Get("reportServicesURL");

                List<ReportParameter> paramList = new List<ReportParameter>();
              
               // The parameter value is the id's text, so a null Towingid becomes an empty string;
               // false marks the parameter as not visible.
               paramList.Add(new ReportParameter("Towing_Id", Towingid.ToString(), false));
              
                ReportViewer reportViewer = new ReportViewer();
                reportViewer.ProcessingMode = ProcessingMode.Remote;
                IReportServerCredentials credentials = new ReportViewerCredentials();
                log.Info("Creds:" + credentials);
                reportViewer.ServerReport.ReportServerCredentials = credentials;
                reportViewer.ServerReport.ReportServerUrl = new Uri(reportServicesURL);
                // reportPath must end with the folder separator, since the report name is appended
                // directly; for example "/Reports/" gives "/Reports/Zebra_Print".
                reportViewer.ServerReport.ReportPath = reportPath+"Zebra_Print";
                #region Get config params for ReportServer
                string reportServerLogin = ConfigurationManager.AppSettings.Get("reportServerLogin");
                string reportServerPwd = ConfigurationManager.AppSettings.Get("reportServerPwd");
                string reportServer = ConfigurationManager.AppSettings.Get("reportServer");
                // This assignment replaces the ReportViewerCredentials set above, so the server is
                // contacted with the login, password and server name from appSettings.
                reportViewer.ServerReport.ReportServerCredentials =
                new CustomReportCredentials(reportServerLogin, reportServerPwd, reportServer);
                #endregion
         
                reportViewer.ServerReport.SetParameters(paramList);
                // Parameters are set and refreshed before Render so the report is produced for
                // this towing record.
                reportViewer.ServerReport.Refresh();
                
                renderedBytes = reportViewer.ServerReport.Render(
                    format, deviceInfo, out mimeType, out encoding, out extension, out streams,
                    out warnings);

                bytes = renderedBytes;

                MemoryStream memoryStream = new MemoryStream(bytes);

                httpResponseMessage = new HttpResponseMessage(System.Net.HttpStatusCode.OK);
                httpResponseMessage.Content = new StreamContent(memoryStream);
                // The bytes are PNG, but the content type is generic binary and the download name
                // has no extension, for example TowSlip42 for id 42.
                httpResponseMessage.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");

                httpResponseMessage.Content.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("attachment");
                httpResponseMessage.Content.Headers.ContentDisposition.FileName = "TowSlip" + Towingid.ToString();
               
                log.Info("Exit BarCode");
            }
            catch (Exception ex)
            {
                // Errors are returned as status 417 with the exception text as the body instead of
                // being thrown.
                httpResponseMessage = new HttpResponseMessage(HttpStatusCode.ExpectationFailed);

                httpResponseMessage.Content = new StringContent(ex.Message.ToString());
                log.Info("Error BarCode");
                log.Error(ex.Message.ToString());
            }
            return httpResponseMessage;

        }


    }
}
