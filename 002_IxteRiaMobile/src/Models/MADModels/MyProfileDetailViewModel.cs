/*
 * Holds bindable profile form state: names, identity number and type, a notification contact
 * number, and several boolean switches. Each property raises property-changed through SetProperty
 * when its value changes. Unlike MyProfile, it adds editable switches and a flag the view can read
 * to decide whether the identity number may be edited.
 */
using MvvmHelpers;

namespace IxteRia.Mobile.Models.MADModels 
{
	public class MyProfileDetailViewModel : BaseViewModel
	{
		string _firstName;
		public string FirstName
		{
			get => _firstName;
			set => SetProperty(ref _firstName, value);
		}

		string _idNumber;
		public string IdNumber
		{
			get => _idNumber;
			set => SetProperty(ref _idNumber, value);

		}

		string _idType;
		public string IdType
		{
			get => _idType;
			set => SetProperty(ref _idType, value);

		}

		string _lastName;
		public string LastName
		{
			get => _lastName;
			set => SetProperty(ref _lastName, value);
		}

		bool _supervisorInitiated;
		public bool SupervisorInitiated
		{
			get => _supervisorInitiated;
			set => SetProperty(ref _supervisorInitiated, value);
		}

		bool _notifications;
		public bool Notifications
		{
			get => _notifications;
			set => SetProperty(ref _notifications, value);
		}

		bool _TC;
		public bool TC
		{
			get => _TC;
			set => SetProperty(ref _TC, value);
		}

		string _notificationContactNumber;
		public string NotificationContactNumber
		{
			get => _notificationContactNumber;
			set => SetProperty(ref _notificationContactNumber, value);
		}

		/// <summary>
		/// This is only a stored flag. The IdNumber setter accepts any value whatever this flag
		/// holds, so the view has to read the flag and enforce it.
		/// </summary>
		bool _canChangeIDNumber;
		public bool CanChangeIDNumber
		{
			get => _canChangeIDNumber;
			set => SetProperty(ref _canChangeIDNumber, value);
		}
		
	}
}
