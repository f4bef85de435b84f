/*
 * Three DataContract types for notification messages. The first is a request that selects messages
 * by IMEI, user id and an optional id list, with two optional flags. The second turns
 * notifications on or off for a set of IMEIs, and the third is a response carrying a numeric code
 * and a text result. Each property is a plain get/set over a private field with no checks, and no
 * member sets Order, so each type is serialized with its members in alphabetical order.
 */
namespace NordaRex.Infrastructure.NotificationMessages.DAL
{
    using System;
    using System.Net.Http;
    using Newtonsoft.Json;
    using System.Runtime.Serialization;


    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMessages.DAL")]
    public class SystemProcessedMessagesRequest
    {

        /// <summary>
        /// Deleted and Processed are bool?, so null, false and true are three separate values; null
        /// is written as a nil element, not as false.
        /// </summary>
        private System.Nullable<bool> DeletedField;

        /// <summary>
        /// A null IDs array and an empty one serialize differently, as a nil element versus an
        /// empty element, so the two are not interchangeable on the wire.
        /// </summary>
        private int[] IDsField;

        private string IMEIField;

        private System.Nullable<bool> ProcessedField;

        private System.Guid UserIDField;

        [DataMember()]
        public System.Nullable<bool> Deleted
        {
            get
            {
                return this.DeletedField;
            }
            set
            {
                this.DeletedField = value;
            }
        }

        [DataMember()]
        public int[] IDs
        {
            get
            {
                return this.IDsField;
            }
            set
            {
                this.IDsField = value;
            }
        }

        [DataMember()]
        public string IMEI
        {
            get
            {
                return this.IMEIField;
            }
            set
            {
                this.IMEIField = value;
            }
        }

        [DataMember()]
        public System.Nullable<bool> Processed
        {
            get
            {
                return this.ProcessedField;
            }
            set
            {
                this.ProcessedField = value;
            }
        }

        [DataMember()]
        public System.Guid UserID
        {
            get
            {
                return this.UserIDField;
            }
            set
            {
                this.UserIDField = value;
            }
        }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMessages.DAL")]
    public class EnableNotificationsRequest
    {

        private bool EnableField;

        /// <summary>
        /// The array is stored by reference, so any change the caller makes to it after assignment
        /// shows up when the request is serialized.
        /// </summary>
        private string[] IMEIsField;
        [DataMember()]
        public bool Enable
        {
            get
            {
                return this.EnableField;
            }
            set
            {
                this.EnableField = value;
            }
        }

        [DataMember()]
        public string[] IMEIs
        {
            get
            {
                return this.IMEIsField;
            }
            set
            {
                this.IMEIsField = value;
            }
        }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMessages.DAL")]
    public class EnableNotificationsResponse
    {

        /// <summary>
        /// The code is a plain int with no meanings defined in this class; ResponseResult is free
        /// text that travels alongside it.
        /// </summary>
        private int ResponseCodeField;

        private string ResponseResultField;

        [DataMember()]
        public int ResponseCode
        {
            get
            {
                return this.ResponseCodeField;
            }
            set
            {
                this.ResponseCodeField = value;
            }
        }

        [DataMember()]
        public string ResponseResult
        {
            get
            {
                return this.ResponseResultField;
            }
            set
            {
                this.ResponseResultField = value;
            }
        }
    }
}
