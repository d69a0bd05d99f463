/*
 * Pairs a set of pages (IAbstractControl) with their data record, and subclasses move values
 * between the two in GetData and SetData. IDataControl binds the pages to a record before the
 * first SetData. A control that is IDisposable is disposed along with the module.
 */
using System;
using System.Windows.Forms;

namespace Lormebex.Common
{
	public interface IAbstractControl
	{
		Control[] GetPages();
		string[] GetNames();
	}

	public interface IDataControl
	{
		void ConnectData(AbstractDataModule data);
	}

	public abstract class AbstractModule
	{
		protected IAbstractControl control;
		protected AbstractDataModule data;

		public IAbstractControl Control
		{
			get { return control; }
			set { control = value; }
		}

		public AbstractDataModule Data
		{
			get { return data; }
			set { data = value; }
		}

		public abstract void GetData();
		public abstract void SetData();

		public virtual void Dispose(bool disposing)
		{
			if (disposing)
				(control as IDisposable)?.Dispose();
		}
	}
}
