/*
 * Pairs a numeric status code and message with a tow identifier, a TCN string and a wrecker
 * identifier, all supplied through the single constructor and exposed as public settable
 * properties.
 */
using System;
using System.Web.Http;
using System.Net.Http;
using RalbeRen.Models;
using System.Web.Http.Description;
using Dapper;
using System.Data.Common;
using WebMatrix.WebData;
using System.Web.Security;
using System.Data.OleDb;
using System.Data.Odbc;
using System.ComponentModel.DataAnnotations;

namespace RalbeRen.Controllers
{
    public class DispatchStatus
    {
        /// <summary>
        /// Each argument is copied straight onto its property, with no validation.
        /// </summary>
        public DispatchStatus(int statusId, String message, int towingId, String tcn, int wreckerid)
        {
            StatusId = statusId;
            Message = message;
            TowingId = towingId;
            TCN = tcn;
            WreckerId = wreckerid;
        }
        public int StatusId { get; set; }
        public String Message { get; set; }
        public int TowingId { get; set; }
        public String TCN { get; set; }
        public int WreckerId { get; set; }
    }

}
