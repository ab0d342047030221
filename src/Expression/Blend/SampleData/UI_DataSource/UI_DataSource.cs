/*
 * Holds bindable sample data. UI_DataSource owns one ItemCollection, an observable list of Item
 * objects, and each Item carries three image sources and a string. The constructor tries to fill
 * the instance from a component resource. Every property setter raises PropertyChanged only when
 * the value actually changes, so bindings refresh on real edits and not on repeated assignments.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Expression.Blend.SampleData.UI_DataSource
{
	public class UI_DataSource : INotifyPropertyChanged
	{
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Checks for subscribers first, because invoking a null event delegate throws a
		/// NullReferenceException.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		ItemCollection _Collection = new ItemCollection();
		/// <summary>
		/// Loads the packed resource into this instance only when GetResourceStream finds it. Any
		/// exception is swallowed, so the object still constructs, with an empty Collection.
		/// </summary>
		public UI_DataSource()
		{
			try
			{
				Uri resourceUri = new Uri("/AppPark_1;component/SampleData/UI_DataSource/UI_DataSource.xaml", UriKind.Relative);
				if (System.Windows.Application.GetResourceStream(resourceUri) != null)
				{
					System.Windows.Application.LoadComponent(this, resourceUri);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// This is a read-only reference: callers add or remove items on the same list instead of
		/// replacing it, so the property itself never needs a change notification.
		/// </summary>
		public ItemCollection Collection
		{
			get
			{
				return _Collection;
			}
		}
	}

	public class ItemCollection : System.Collections.ObjectModel.ObservableCollection<Item>
	{
	}

	public class Item : INotifyPropertyChanged
	{
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		ImageSource _MouseLeave;
		public ImageSource MouseLeave
		{
			get
			{
				return _MouseLeave;
			}

			set
			{
				// ImageSource is compared by reference, so assigning an equal but distinct
				// instance still stores it and raises the event.
				if (_MouseLeave != value)
				{
					_MouseLeave = value;
					OnPropertyChanged("MouseLeave");
				}
			}
		}

		ImageSource _MouseEnter;
		public ImageSource MouseEnter
		{
			get
			{
				return _MouseEnter;
			}

			set
			{
				if (_MouseEnter != value)
				{
					_MouseEnter = value;
					OnPropertyChanged("MouseEnter");
				}
			}
		}

		string _TapIconBar = string.Empty;
		public string TapIconBar
		{
			get
			{
				return _TapIconBar;
			}

			set
			{
				// Strings are compared by value. The field starts as an empty string, not null, so
				// binding to an untouched Item yields empty text.
				if (_TapIconBar != value)
				{
					_TapIconBar = value;
					OnPropertyChanged("TapIconBar");
				}
			}
		}

		ImageSource _MouseDown;
		public ImageSource MouseDown
		{
			get
			{
				return _MouseDown;
			}

			set
			{
				if (_MouseDown != value)
				{
					_MouseDown = value;
					OnPropertyChanged("MouseDown");
				}
			}
		}
	}
}
