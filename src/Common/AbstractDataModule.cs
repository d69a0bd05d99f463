/*
 * Keeps a record of named values in a string-keyed dictionary, each value boxed as an object.
 * Subclasses set defaults in Initialize, copy values to and from controls through GetData/SetData
 * or a DataMap, and write them into a Render report. The typed getters unbox the stored object, so
 * a key must hold exactly that type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Lormebex.Printing;

namespace Lormebex.Common
{
	public abstract class AbstractDataModule
	{
		public static readonly CultureInfo INV = CultureInfo.InvariantCulture;
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public object this[string key]
		{
			// A missing key throws KeyNotFoundException, so Initialize must set every key before
			// anything reads it.
			get { return values[key]; }
			set { values[key] = value; }
		}

		public virtual void Initialize()
		{
		}

		public void GetData(Control[] controls)
		{
			foreach (Control control in controls)
				GetData(control);
		}

		public void SetData(Control[] controls)
		{
			foreach (Control control in controls)
				SetData(control);
		}

		public virtual void GetData(Control control)
		{
		}

		public virtual void SetData(Control control)
		{
		}

		public virtual DataMap GetDataMap(Control control)
		{
			return new DataMap(this);
		}

		public virtual Render FillRender(Render render)
		{
			return render;
		}

		/// <summary>
		/// These are unboxing casts: a key holding the int 4 read with GetDouble throws
		/// InvalidCastException.
		/// </summary>
		public double GetDouble(string key) { return (double)this[key]; }
		public string GetString(string key) { return (string)this[key]; }
		public int GetInt(string key) { return (int)this[key]; }
		public bool GetBool(string key) { return (bool)this[key]; }
		public DataList GetDataList(string key) { return (DataList)this[key]; }

		public bool EmptyVal(string key)
		{
			// Null and "" both count as empty; a stored 0.0 converts to "0", so it is not empty.
			return string.IsNullOrEmpty(Convert.ToString(this[key], INV));
		}
	}
}
