/*
 * Runs the Save_attachments stored procedure through the Entity Framework context, passing an
 * attachment's metadata and binary content as named function parameters. Each optional input
 * becomes either a valued parameter or a typed empty one. The new attachment id is read back from
 * the caller's output parameter once execution finishes.
 */
using RalbeRen;
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace RalbeRen
{
    public partial class DC_AIMSEntities : DbContext
    {
        /// <summary>
        /// attachment_Id_Out is passed straight through, so the caller creates it and reads its
        /// Value after the call. The returned int is whatever ExecuteFunction reports for the
        /// command, not the new id.
        /// </summary>
        public virtual int Save_attachments(Nullable<int> doc_Id, string doc_Name, Nullable<int> towing_ID, string doc_Description, Nullable<int> attachment_Type_ID, Nullable<int> table_Reference_Id, Nullable<int> created_By, byte[] doc_Content, string content_Type, string screen, ObjectParameter attachment_Id_Out)
        {
            // A missing value still produces a parameter, carrying only its type (Doc_Id as int,
            // for example). The procedure then receives null for it instead of the parameter being
            // absent.
            var doc_IdParameter = doc_Id.HasValue ?
                new ObjectParameter("Doc_Id", doc_Id) :
                new ObjectParameter("Doc_Id", typeof(int));

            var doc_NameParameter = doc_Name != null ?
                new ObjectParameter("Doc_Name", doc_Name) :
                new ObjectParameter("Doc_Name", typeof(string));

            var towing_IDParameter = towing_ID.HasValue ?
                new ObjectParameter("Towing_ID", towing_ID) :
                new ObjectParameter("Towing_ID", typeof(int));

            var doc_DescriptionParameter = doc_Description != null ?
                new ObjectParameter("Doc_Description", doc_Description) :
                new ObjectParameter("Doc_Description", typeof(string));

            var attachment_Type_IDParameter = attachment_Type_ID.HasValue ?
                new ObjectParameter("Attachment_Type_ID", attachment_Type_ID) :
                new ObjectParameter("Attachment_Type_ID", typeof(int));

            var table_Reference_IdParameter = table_Reference_Id.HasValue ?
                new ObjectParameter("Table_Reference_Id", table_Reference_Id) :
                new ObjectParameter("Table_Reference_Id", typeof(int));

            var created_ByParameter = created_By.HasValue ?
                new ObjectParameter("Created_By", created_By) :
                new ObjectParameter("Created_By", typeof(int));

            // A null Doc_Content array follows the same rule and yields a typed byte[] parameter
            // with no value, not an exception.
            var doc_ContentParameter = doc_Content != null ?
                new ObjectParameter("Doc_Content", doc_Content) :
                new ObjectParameter("Doc_Content", typeof(byte[]));

            var content_TypeParameter = content_Type != null ?
                new ObjectParameter("Content_Type", content_Type) :
                new ObjectParameter("Content_Type", typeof(string));

            var screenParameter = screen != null ?
                new ObjectParameter("Screen", screen) :
                new ObjectParameter("Screen", typeof(string));

            // Runs the function import named Save_attachments with the ten input parameters
            // followed by the output parameter.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Save_attachments", doc_IdParameter, doc_NameParameter, towing_IDParameter, doc_DescriptionParameter, attachment_Type_IDParameter, table_Reference_IdParameter, created_ByParameter, doc_ContentParameter, content_TypeParameter, screenParameter, attachment_Id_Out);
        }
    }
}
