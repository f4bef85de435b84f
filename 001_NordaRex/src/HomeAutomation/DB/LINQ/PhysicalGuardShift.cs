/*
 * Carries one shift record as a plain serializable data contract in which every property stores
 * and returns its own backing field with no checks, so any value, null strings and null arrays
 * included, passes through unchanged. The contract Name and Namespace set the XML element names
 * the serializer writes and expects, and the Order values set the element sequence, so both sides
 * of an exchange must agree on them. Three child collections travel as nested arrays of other
 * contract types.
 */
namespace HomeAutomation.DB.LINQ
{
	using System.Runtime.Serialization;
	using System;

	/// <summary>
	/// DebuggerStepThrough makes the debugger step over these accessors rather than into them. The
	/// contract Namespace, not the CLR namespace, decides the serialized element namespace, so
	/// changing it breaks peers that read this shape.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="PhysicalGuardShift", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
	public class PhysicalGuardShift : object
	{
		
		/// <summary>
		/// ID has no Order, so the serializer writes it ahead of every numbered member. An unset
		/// value is 0.
		/// </summary>
		private int IDField;
		
		/// <summary>
		/// These three nullable references serialize as nil when empty instead of as 0, which keeps
		/// "no value" apart from a real zero.
		/// </summary>
		private System.Nullable<int> ClientIDField;
		
		private System.Nullable<int> ControllerIDField;
		
		private System.Nullable<int> CardAssignmentIDField;
		
		private string ReportNameField;
		
		private string ShortNameField;
		
		private string NameField;
		
		/// <summary>
		/// StartTime and Duration are TimeSpan values, which the serializer writes as XML duration
		/// strings.
		/// </summary>
		private System.TimeSpan StartTimeField;
		
		private System.TimeSpan DurationField;
		
		/// <summary>
		/// Nothing here limits the sign or range of the two tolerance ints; the setters accept any
		/// value.
		/// </summary>
		private int ToleranceBeforeField;
		
		private int ToleranceAfterField;
		
		/// <summary>
		/// Wage is a decimal, so the amount round-trips exactly, without binary floating-point
		/// rounding.
		/// </summary>
		private decimal WageField;
		
		/// <summary>
		/// Year and Month are nullable and serialize as nil when unset. No range check is made
		/// here.
		/// </summary>
		private System.Nullable<int> YearField;
		
		private System.Nullable<int> MonthField;
		
		private int SField;
		
		/// <summary>
		/// The three arrays below are emitted only when non-null (see their DataMember settings).
		/// </summary>
		private PhysicalGuardShiftCheckPoint[] PhysicalGuardShiftCheckPointsField;
		
		private PhysicalGuardShifts2Regime[] PhysicalGuardShifts2RegimesField;
		
		private PhysicalGuardShiftInstance[] PhysicalGuardShiftInstancesField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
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
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		public System.Nullable<int> ClientID
		{
			get
			{
				return this.ClientIDField;
			}
			set
			{
				this.ClientIDField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		public System.Nullable<int> ControllerID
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
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		public System.Nullable<int> CardAssignmentID
		{
			get
			{
				return this.CardAssignmentIDField;
			}
			set
			{
				this.CardAssignmentIDField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		public string ReportName
		{
			get
			{
				return this.ReportNameField;
			}
			set
			{
				this.ReportNameField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		public string ShortName
		{
			get
			{
				return this.ShortNameField;
			}
			set
			{
				this.ShortNameField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=6)]
		public string Name
		{
			get
			{
				return this.NameField;
			}
			set
			{
				this.NameField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=7)]
		public System.TimeSpan StartTime
		{
			get
			{
				return this.StartTimeField;
			}
			set
			{
				this.StartTimeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=8)]
		public System.TimeSpan Duration
		{
			get
			{
				return this.DurationField;
			}
			set
			{
				this.DurationField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=9)]
		public int ToleranceBefore
		{
			get
			{
				return this.ToleranceBeforeField;
			}
			set
			{
				this.ToleranceBeforeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=10)]
		public int ToleranceAfter
		{
			get
			{
				return this.ToleranceAfterField;
			}
			set
			{
				this.ToleranceAfterField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=11)]
		public decimal Wage
		{
			get
			{
				return this.WageField;
			}
			set
			{
				this.WageField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=12)]
		public System.Nullable<int> Year
		{
			get
			{
				return this.YearField;
			}
			set
			{
				this.YearField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=13)]
		public System.Nullable<int> Month
		{
			get
			{
				return this.MonthField;
			}
			set
			{
				this.MonthField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=14)]
		public int S
		{
			get
			{
				return this.SField;
			}
			set
			{
				this.SField = value;
			}
		}
		
		/// <summary>
		/// With EmitDefaultValue=false a null array is left out of the output entirely and reads
		/// back as null, so callers must handle null as well as empty. An empty array is still
		/// written.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
		public PhysicalGuardShiftCheckPoint[] PhysicalGuardShiftCheckPoints
		{
			get
			{
				// The getter hands out the stored array reference itself, so element changes made
				// through it are seen by every holder of this object.
				return this.PhysicalGuardShiftCheckPointsField;
			}
			set
			{
				this.PhysicalGuardShiftCheckPointsField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
		public PhysicalGuardShifts2Regime[] PhysicalGuardShifts2Regimes
		{
			get
			{
				return this.PhysicalGuardShifts2RegimesField;
			}
			set
			{
				this.PhysicalGuardShifts2RegimesField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
		public PhysicalGuardShiftInstance[] PhysicalGuardShiftInstances
		{
			get
			{
				return this.PhysicalGuardShiftInstancesField;
			}
			set
			{
				this.PhysicalGuardShiftInstancesField = value;
			}
		}
	}
}
