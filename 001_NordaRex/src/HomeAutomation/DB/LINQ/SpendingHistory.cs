/*
 * Holds one balance-change entry as a serializable data contract whose properties simply store and
 * return their backing fields. The two members without an Order are written first, then the
 * numbered members from 2 up to 13, and readers expect the elements in that sequence. Every
 * non-nullable member, such as ID, ControllerID, the amounts and SetTime, is always emitted, with
 * its type default when unset.
 */
namespace HomeAutomation.DB.LINQ
{
	using System.Runtime.Serialization;
	using System;

	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="SpendingHistory", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
	public class SpendingHistory : object
	{
		
		/// <summary>
		/// ServiceCode and ServiceDescription carry no Order. The serializer therefore places them
		/// before all numbered members and sorts them alphabetically, with ServiceCode first.
		/// </summary>
		private string ServiceCodeField;
		
		private string ServiceDescriptionField;
		
		private int IDField;
		
		/// <summary>
		/// UserCreditID is a non-nullable Guid, so it is always written, whereas UserChannelID
		/// below can be nil.
		/// </summary>
		private System.Guid UserCreditIDField;
		
		private int ControllerIDField;
		
		/// <summary>
		/// When no channel is set, this nullable Guid serializes as nil rather than as a Guid
		/// value.
		/// </summary>
		private System.Nullable<System.Guid> UserChannelIDField;
		
		private string PhoneNumberField;
		
		/// <summary>
		/// Balance, Credits and CreditsCondition are exact decimals. No relation between them is
		/// enforced here, and the setters accept any value, negatives included.
		/// </summary>
		private decimal BalanceField;
		
		private decimal CreditsField;
		
		private decimal CreditsConditionField;
		
		private string DescriptionField;
		
		private string PaymentServiceCodeField;
		
		/// <summary>
		/// SetTime is a non-nullable DateTime, so an unset entry serializes as DateTime.MinValue
		/// rather than being omitted.
		/// </summary>
		private System.DateTime SetTimeField;
		
		/// <summary>
		/// NotAllowedOverdraft defaults to false when unset or missing from the input.
		/// </summary>
		private bool NotAllowedOverdraftField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string ServiceCode
		{
			get
			{
				return this.ServiceCodeField;
			}
			set
			{
				this.ServiceCodeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string ServiceDescription
		{
			get
			{
				return this.ServiceDescriptionField;
			}
			set
			{
				this.ServiceDescriptionField = value;
			}
		}
		
		/// <summary>
		/// Numbering starts at 2, but the serializer uses Order values only to sort, so the gap
		/// does not change the output.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		public int ID
		{
			get
			{
				return this.IDField;
			}
			set
			{
				this.IDField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		public System.Guid UserCreditID
		{
			get
			{
				return this.UserCreditIDField;
			}
			set
			{
				this.UserCreditIDField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		public int ControllerID
		{
			get
			{
				return this.ControllerIDField;
			}
			set
			{
				this.ControllerIDField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		public System.Nullable<System.Guid> UserChannelID
		{
			get
			{
				return this.UserChannelIDField;
			}
			set
			{
				this.UserChannelIDField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=6)]
		public string PhoneNumber
		{
			get
			{
				return this.PhoneNumberField;
			}
			set
			{
				this.PhoneNumberField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=7)]
		public decimal Balance
		{
			get
			{
				return this.BalanceField;
			}
			set
			{
				this.BalanceField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=8)]
		public decimal Credits
		{
			get
			{
				return this.CreditsField;
			}
			set
			{
				this.CreditsField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=9)]
		public decimal CreditsCondition
		{
			get
			{
				return this.CreditsConditionField;
			}
			set
			{
				this.CreditsConditionField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=10)]
		public string Description
		{
			get
			{
				return this.DescriptionField;
			}
			set
			{
				this.DescriptionField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=11)]
		public string PaymentServiceCode
		{
			get
			{
				return this.PaymentServiceCodeField;
			}
			set
			{
				this.PaymentServiceCodeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=12)]
		public System.DateTime SetTime
		{
			get
			{
				return this.SetTimeField;
			}
			set
			{
				this.SetTimeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=13)]
		public bool NotAllowedOverdraft
		{
			get
			{
				return this.NotAllowedOverdraftField;
			}
			set
			{
				this.NotAllowedOverdraftField = value;
			}
		}
	}
}
