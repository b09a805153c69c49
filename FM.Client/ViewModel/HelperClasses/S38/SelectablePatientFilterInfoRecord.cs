/*
 * Wraps a patient filter record as a bindable list entry with selected and disabled flags, and
 * converts it back to a plain PatientFilterInfoRecord. Id, FnrDnr and Name have private setters,
 * so outside code sets them only through the FromPatientFilterInfoRecord factory. Both flags raise
 * PropertyChanged only when their value actually changes.
 */
using System;
using System.ComponentModel;
using FM.Common.ClientServerApi.DynamicReports;

namespace FM.Client.ViewModel.HelperClasses.S38
{
	public class SelectablePatientFilterInfoRecord : ISelectablePatientFilterInfoRecord
	{
		private Boolean isSelected;

		public Boolean IsSelected
		{
			get { return isSelected; }
			set
			{
				// The equality check means assigning the current value raises no PropertyChanged
				// event.
				if (isSelected != value)
				{
					isSelected = value;
					RaisePropertyChanged("IsSelected");
				}
			}
		}

		private Boolean isDisabled;

		public Boolean IsDisabled
		{
			get { return isDisabled; }
			set
			{
				if (isDisabled != value)
				{
					isDisabled = value;
					RaisePropertyChanged("IsDisabled");
				}
			}
		}

		public Guid Id { get; private set; }
		public String FnrDnr { get; private set; }
		public String Name { get; private set; }

		public event PropertyChangedEventHandler PropertyChanged;

		private void RaisePropertyChanged(String propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// New entries always start unselected and enabled, whatever the source holds; a null
		/// filterRecord throws NullReferenceException when Id is read.
		/// </summary>
		public static SelectablePatientFilterInfoRecord FromPatientFilterInfoRecord(IPatientFilterInfoRecord filterRecord)
		{
			return new SelectablePatientFilterInfoRecord
			{
				IsSelected = false,
				IsDisabled = false,
				Id = filterRecord.Id,
				FnrDnr = filterRecord.FnrDnr,
				Name = filterRecord.Name
			};
		}

		/// <summary>
		/// Only Id, FnrDnr and Name are copied back, so IsSelected and IsDisabled are lost in the
		/// conversion.
		/// </summary>
		public static PatientFilterInfoRecord ToPatientFilterInfoRecord(SelectablePatientFilterInfoRecord selectableRecord)
		{
			return new PatientFilterInfoRecord
			{
				Id = selectableRecord.Id,
				FnrDnr = selectableRecord.FnrDnr,
				Name = selectableRecord.Name
			};
		}
	}
}
