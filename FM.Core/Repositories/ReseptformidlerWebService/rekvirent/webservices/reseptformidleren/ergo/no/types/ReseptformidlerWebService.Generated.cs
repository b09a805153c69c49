using System.Runtime.Serialization;
namespace FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.types
{


	[DataContract(Name = "M4_1", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_2))]
	[KnownType(typeof(M4_2))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_6))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M25_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_8))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M96kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M95kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_11))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_12))]
	public class M4_1 : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}

	[DataContract(Name = "M4_2", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_8))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	[KnownType(typeof(M4_1))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_6))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M95kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M96kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M25_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_11))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_12))]
	public class M4_2 : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}

	[DataContract(Name = "M9_5", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(M4_1))]
	[KnownType(typeof(M4_2))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_6))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M95kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M96kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M25_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_8))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_11))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_12))]
	public class M9_5 : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}

	[DataContract(Name = "M9_6", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(M4_1))]
	[KnownType(typeof(M4_2))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M95kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M96kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M25_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_8))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_11))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_12))]
	public class M9_6 : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}

	[DataContract(Name = "M24_1", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(M4_1))]
	[KnownType(typeof(M4_2))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_6))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M25_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_8))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M96kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M95kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_11))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_12))]
	public class M24_1 : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}

	[DataContract(Name = "M24_2", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(M4_1))]
	[KnownType(typeof(M4_2))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_6))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_8))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_12))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M95kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M96kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M25_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_11))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_1))]
	public class M24_2 : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}

	[DataContract(Name = "M95kj", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(M4_1))]
	[KnownType(typeof(M4_2))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_6))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M96kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M25_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_8))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_11))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_12))]
	public class M95kj : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}

	[DataContract(Name = "M96kj", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(M4_1))]
	[KnownType(typeof(M4_2))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_6))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M25_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_8))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M95kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_11))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_12))]
	public class M96kj : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}

	[DataContract(Name = "M25_1", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(M4_1))]
	[KnownType(typeof(M4_2))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_6))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_8))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M95kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M96kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_11))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_12))]
	public class M25_1 : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}

	[DataContract(Name = "M27_1", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(M4_1))]
	[KnownType(typeof(M4_2))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_6))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_8))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M95kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M96kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M25_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_11))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_12))]
	public class M27_1 : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}

	[DataContract(Name = "M27_2", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(M4_1))]
	[KnownType(typeof(M4_2))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_6))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_8))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M95kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M96kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M25_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_11))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_12))]
	public class M27_2 : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}

	[DataContract(Name = "M9_11", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(M4_1))]
	[KnownType(typeof(M4_2))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_6))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M95kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M96kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M25_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_12))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_8))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_1))]
	public class M9_11 : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}

	[DataContract(Name = "M9_12", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(M4_1))]
	[KnownType(typeof(M4_2))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_8))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M95kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M96kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M25_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_11))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_6))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	public class M9_12 : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}

	[DataContract(Name = "M9_8", Namespace = "http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[KnownType(typeof(M1))]
	[KnownType(typeof(M4_1))]
	[KnownType(typeof(M4_2))]
	[KnownType(typeof(M5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_5))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_12))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M95kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M96kj))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.MV))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M24_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M25_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_1))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M27_2))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_11))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_6))]
	[KnownType(typeof(rekvirent.webservices.reseptformidleren.ergo.no.types.M9_7))]
	public class M9_8 : object, System.Runtime.Serialization.IExtensibleDataObject
	{

		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private object dokumentField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute(IsRequired=true, EmitDefaultValue = false)]
		public object dokument
		{
			get
			{
				return this.dokumentField;
			}
			set
			{
				this.dokumentField = value;
			}
		}

	}
}
