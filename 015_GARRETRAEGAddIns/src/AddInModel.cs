using System;
using System.Windows.Forms;

namespace GARRETRA.Shared.AddIns
{
	/// <remarks>This class implements the <see cref="ISASTaskAddIn">ISASTaskAddIn</see> interface definition.
	/// Sample Add-In source that is intended to be overwritten with you Add-In Source.</remarks>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class AddInModel : ISASTaskAddIn, ISASTaskDescription, ISASTask, ISASTaskStoredProcess, ISASTaskDataSink, ISASTaskSubmitSink, ISASTaskDataAccessorSink
	{
		//
		// Implementation of ISASTaskAddIn
		//
		private ISASTaskConsumer	_ConsumerInterface = null;	//Consumer interface object

		/// <summary>
		/// Connect to the consumer so that member properties/methods can be used.
		/// </summary>
		/// <param name="Consumer">Interface to the task consumer.</param>
		public bool Connect(ISASTaskConsumer Consumer)
		{
			// The consumer is kept as given, with no null check; ActiveData, Display and Submit
			// all read through it, so they fail until Connect has run with a non-null consumer.
			_ConsumerInterface = Consumer;

			return true;
		}

		/// <summary>
		/// Disconnect from the consumer.
		/// </summary>
		public void Disconnect() {}	
		
		/// <summary> Reports the languages in which the Add-In can generate messages and code. </summary>
        /// <param name="Items">[out] The supported languages: "en-US", "de-DE" and "ja-JP".</param>
        /// <returns>The number of supported languages.</returns>
		/// <remarks>The returned list of languages determines the languages that will be listed for the user in the add-in installation manager. The user will
		/// select from these language names. This user selection is then stored in the 'Language' property, which is set just prior to calling
		/// one of 'OutputDataInfo()', 'GarretraCode', or 'Name'. By setting the 'Language' property the add-in can then internationalize the returned names and code.
		/// </remarks>
		public virtual int Languages(out string[] Items)
		{
			// The array length is the count returned, so adding a culture here also raises the
			// return value, for example four entries return 4.
			string[] Supported = { "en-US", "de-DE", "ja-JP"};
			Items = Supported;

			return Items.GetLength(0);
		}

		public string AddInName
		{
			get	// AddInName property is required
			{
				return AddInNameValue;
			}
		}

		/// <summary>
		/// Write-only from the host, so the stored value is only visible to subclasses through code
		/// in this class; the default applies until the host sets it.
		/// </summary>
		private string _Language = "en-US";
		public string Language
		{
			set	
			{
				_Language = value;
			}
		}

		public string AddInDescription
		{
			get	// AddInDescription property is required
			{
				return AddInDescriptionValue;
			}
		}

		public bool VisibleInManager
		{
			get	// VisibleInManager property is required
			{
				return VisibleInManagerValue;
			}
		}				

		/// <summary>
		/// Returning false from Initialize is how a subclass declines to start; the base always
		/// accepts.
		/// </summary>
		public virtual bool Initialize() {return true;}

		public virtual void Terminate() {}

		public ISASTaskConsumer Consumer	// Consumer property is required
		{
			get
			{
				return _ConsumerInterface;
			}
		}

		/// <summary>Returns the location and label of the output data at the given index.
		/// For example, if you Add-In produces a dataset, "work.tempfile", then "tempfile" is the name used to refer to
		/// the new dataset.</summary>
		/// <remarks>Each Add-In can create an arbitrary number of datasets.
		/// Each one must have a unique name assigned to it so that OutputDataInfo() can retrieve the location. </remarks>
		public virtual OutputData OutputDataInfo(int Index, out string Source, out string Label)
		{
			// Both out values must be assigned before returning, so the base hands back nulls
			// together with Unknown.
			Source = null;
			Label = null;

			return(OutputData.Unknown);
		}	// OutputDataInfo()

		/// <summary>
		/// The base skips any dialog and reports RunNow, so a task with no form of its own runs at
		/// once.
		/// </summary>
		public virtual ShowResult Show(System.Windows.Forms.IWin32Window Owner)
		{
			return ShowResult.RunNow;
		} // Show()
		
		/// <summary>
		/// The host can use this count to bound the indexes it passes to OutputDataInfo; with the
		/// default of 0, no index is valid.
		/// </summary>
		public virtual int OutputDataCount
		{
			get
			{
				return OutputDataCountValue;
			}
		} // OutputDataCount
		
		/// <summary>
		/// An empty string is returned unless a subclass sets CodeValue or overrides this property.
		/// </summary>
		public virtual string GarretraCode
		{
			get
			{
				return CodeValue;
			}
		} // GarretraCode()
		
		/// <summary>
		/// Always returns this fixed message, even when code was supplied, unless a subclass
		/// overrides it.
		/// </summary>
		public virtual string RunLog
		{
			get
			{
				 return("Internal Error: You did not supply GARRETRA Code");
			}
		} // RunLog()
		
		/// <summary>
		/// Starts as an empty string rather than null, so callers can read it before any state is
		/// restored.
		/// </summary>
		private string _XmlState = "";
		public virtual string XmlState
		{
			get
			{
				return _XmlState;
			}
			set
			{
				_XmlState = value;
			}
		}

		private string _Label = "";
		public virtual string Label
		{
			get
			{
				return _Label;
			}
			set
			{
				_Label = value;
			}
		}
		


		//
		// ISASTaskDescription Implementation
		//
		public string TaskName
		{
			get	// TaskName property is required
			{
				return TaskNameValue;
			}
		}
		
		public string TaskDescription		// TaskDescription property is required
		{
			get
			{
				return TaskDescriptionValue;
			}
		}
		public string WhatIsDescription
		{
			get // WhatIsDescription property is required
			{
				return WhatIsDescriptionValue;
			}
		}
		public string TaskCategory			// TaskCategory property is required
		{
			get
			{
				return TaskCategoryValue;
			}
		}

		public bool StandardCategory		// StandardCategory property is required
		{
			get
			{
				return StandardCategoryValue;
			}
		}

		public bool GeneratesGarretraCode		// GeneratesGarretraCode property is required
		{
			get
			{
				return GeneratesGarretraCodeValue;
			}
		}

		public string IconName
		{
			get
			{
				return IconNameValue;
			}
		}

		public string IconAssembly
		{
			get
			{
				return IconAssemblyValue;
			}
		}

		public int MajorVersion				// MajorVersion property is required
		{
			get
			{
				return MajorVersionValue;
			}
		}

		public int MinorVersion				// MinorVersion property is required
		{
			get
			{
				return MinorVersionValue ;
			}
		}

		public string Clsid					// Clsid property is required
		{
			get
			{
				return ClsidValue;
			}
		}

		public string ProcsUsed					// ProcsUsed property is required
		{
			get
			{
				return ProcsUsedValue;
			}
		}

		public string ProductsRequired					// ProductsRequired property is required
		{
			get
			{
				return ProductsRequiredValue;
			}
		}

		public string ProductsOptional					// ProductsOptional property is required
		{
			get
			{
				return ProductsOptionalValue;
			}
		}

		public string Validation			// Validation property is required
		{
			get
			{
				return ValidationValue;
			}
		}

		public string FriendlyName
		{
			get	// FriendlyName property is required
			{
				return FriendlyNameValue;
			}
		}

		//
		// ISASTaskDescription implementation
		//
		public int NumericColsRequired	// NumericColsRequired Property is required
		{
			get
			{
				return NumericColsRequiredValue;
			}
		}

		public bool RequiresData //RequiresData Property is required
		{
			get
			{
				return RequiresDataValue;
			}
		}

		public bool GeneratesListOutput // GeneratesListOutput Property is required
		{
			get
			{
				return GeneratesListOutputValue;
			}
		}
		
		public ShowType TaskType		// TaskType Property is required
		{
			get
			{
				return TaskTypeValue;
			}
		}

		/// <summary>
		/// Defaults every subclass inherits: a Wizard task needing data and one numeric column,
		/// version 2.1, no output data and an empty CLSID until set.
		/// </summary>
		protected string		AddInDescriptionValue	= "";
		protected string		AddInNameValue = "";
		protected string		IconNameValue = "";
		protected string		IconAssemblyValue = "";
		protected string		FriendlyNameValue		= "";
		protected string		TaskNameValue			= "";
		protected string		TaskCategoryValue		= "";
		protected bool			StandardCategoryValue	= false;
		protected string		TaskDescriptionValue	= "";
		protected ShowType		TaskTypeValue			= ShowType.Wizard;
		protected string		ClsidValue				= "";
		protected bool			RequiresDataValue		= true;
		protected bool			GeneratesListOutputValue= true;
		protected int			OutputDataCountValue	= 0;
		protected string		ProcsUsedValue			= "";
		protected string		ProductsRequiredValue	= "";
		protected string		ProductsOptionalValue	= "";
		protected int			MinorVersionValue		= 1;
		protected int			MajorVersionValue		= 2;
		/// <summary>
		/// The value 1 asks for at least one numeric column in the active data.
		/// </summary>
		protected int			NumericColsRequiredValue= 1;
		protected string		ValidationValue			= "";
		protected bool			VisibleInManagerValue	= true;
		protected string		CodeValue				= "";
		protected bool			GeneratesGarretraCodeValue	= true;
		protected string        WhatIsDescriptionValue   = "";							

		//
		// ISASTaskDataSink implementation
		//
		public virtual void GenerateOutputDataNames(int[] Index){}
		public virtual void ActiveDataChanged(){}
	    /// <summary>
	    /// True reports success while the base produces nothing.
	    /// </summary>
	    public virtual bool GenerateOutputData() {return true;}
		
		//
		// ISASTaskSubmitSink and ISASTaskDataAccessorSink implementation
		//
		public virtual void SubmitComplete(int Cookie, bool Success, string Log) {}
		/// <summary>
		/// This method is not part of ISASTaskDataAccessorSink as shown, so it is reached only
		/// through calls on this class.
		/// </summary>
		public virtual void DiscreteValueInfoComplete(int Index, string Formatted, string Raw, int Frequency, bool Missing) {}
		public virtual void DiscreteComplete(string ColumnName) {}
		public virtual void StatisticComplete() {}

		//
		// Access to the services of the consumer
		//
		// Access to the active data (the data on which your task is about to run)
		public ISASTaskData ActiveData
		{
			get
            {
                // Throws NullReferenceException if Connect has not run yet.
                return Consumer.ActiveData;
            }
        }

        // From the current ISASTaskData interface, let's get the ISASTaskDataAccessor
        public ISASTaskDataAccessor Accessor
        {
            get
            {
                // Chains two lookups, so both the consumer and its active data must be non-null.
                return ActiveData.Accessor;
            }
        }

        // Access to the display services available to a task
        public ISASTaskDisplay Display
        {
            get
            {
                return Consumer.Display;
            }
        }
		
		// Access to the batch submission service available to a task
		public ISASTaskSubmit Submit
		{
			get
			{
				return Consumer.Submit;
			}
		}

		//
		// ISASTaskStoredProcess implementation
		//
		public int SelectedParameters(out ISASTaskStoredProcessParameter[] Parameters)
		{
			// With a zero count, the null array is never indexed by a caller that honours the
			// count.
			Parameters = null;
			return 0;
		}

		public StoredProcessDialogResult ShowParameterSelectionForm()
		{
			// Cancel tells the host no parameter selection took place.
			return StoredProcessDialogResult.Cancel;
		}

		public void DeselectParameter(long key){}

		/// <summary>
		/// False here means ParameterizedCode is not used, and it returns an empty string.
		/// </summary>
		public bool SupportsParameterizedCode
		{
			get
			{
				return false;
			}
		}

		public string ParameterizedCode
		{
			get
			{
				return string.Empty;
			}
		}
	}
}
