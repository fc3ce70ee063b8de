/*
 * Holds three kinds of duty-cycle record, each with a typed list, and a base class for converting
 * duty-cycle data between strings and bytes. CMDutyCycle, CMDutyCycleDC and CMDutyCycleCSD are
 * plain property bags with copy constructors; the DC and CSD kinds add percentLoad, and CSD keeps
 * stime as an int rather than a double. Each list class wraps CollectionBase and uses its
 * validation hooks to admit only its own exact record type, with idname as the lookup key for
 * GetIndex and ElementName. CMDutyCyclePropBase leaves byte handling to subclasses and builds its
 * string-based SetDutyCycle and GetDutyCycleString on top of those abstract methods.
 */
namespace MITARIA
{
	/// <summary>
	/// Has no logic beyond storage: every property reads or writes its backing field directly, with
	/// no range checks on amp, stime or duration.
	/// </summary>
	public class CMDutyCycle : System.IDisposable
	{
		protected bool m_active;
		protected bool m_random;
		protected System.String m_type;
		protected System.String m_idname;
		protected float m_amp;
		protected double m_stime;
		protected double m_duration;
		/// <summary>
		/// Copies the source field by field, so the new record has the same values but is a
		/// separate object; strings are shared, which is harmless because .NET strings are
		/// immutable. A null argument throws NullReferenceException on its first field read.
		/// </summary>
		public CMDutyCycle(CMDutyCycle theDutyCycle)
		{
			m_active = theDutyCycle.m_active;
			m_random = theDutyCycle.m_random;
			m_type = theDutyCycle.m_type;
			m_idname = theDutyCycle.m_idname;
			float amp = theDutyCycle.m_amp;
			m_amp = amp;
			m_stime = theDutyCycle.m_stime;
			m_duration = theDutyCycle.m_duration;
		}
		/// <summary>
		/// Sets type and idname to empty strings instead of leaving them null, so list lookups that
		/// call idname.Equals work on a new record. Numbers start at 0 and flags at false.
		/// </summary>
		public CMDutyCycle()
		{
			System.String emptyString = "";
			m_type = emptyString;
			m_idname = emptyString;
		}
		public bool active
		{
			// The U1 marshalling attributes make the bool cross an interop boundary as a single
			// byte.
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				m_active = value;
			}
			
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return this.m_active;
			}
		}
		public bool random
		{
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				m_random = value;
			}
			
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return this.m_random;
			}
		}
		public System.String type
		{
			set
			{
				m_type = value;
			}
			
			get
			{
				return this.m_type;
			}
		}
		public System.String idname
		{
			set
			{
				m_idname = value;
			}
			
			get
			{
				return this.m_idname;
			}
		}
		public float amp
		{
			set
			{
				m_amp = value;
			}
			
			get
			{
				return this.m_amp;
			}
		}
		public double stime
		{
			set
			{
				m_stime = value;
			}
			
			get
			{
				return this.m_stime;
			}
		}
		public double duration
		{
			set
			{
				m_duration = value;
			}
			
			get
			{
				return this.m_duration;
			}
		}
		
		/// <summary>
		/// Does nothing here; subclasses can override it to release their own resources and still
		/// be reached through the public Dispose.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
		}
		/// <summary>
		/// Calls the virtual overload with true, then tells the garbage collector not to run a
		/// finalizer for this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Carries the same fields as CMDutyCycle plus percentLoad, but it is not a subclass of it, so
	/// neither list type accepts the other's records.
	/// </summary>
	public class CMDutyCycleDC : System.IDisposable
	{
		protected bool m_active;
		protected bool m_random;
		protected System.String m_type;
		protected System.String m_idname;
		protected float m_percentLoad;
		protected float m_amp;
		protected double m_stime;
		protected double m_duration;
		/// <summary>
		/// Same field-by-field copy as the CMDutyCycle copy constructor, with percentLoad included;
		/// a null source throws.
		/// </summary>
		public CMDutyCycleDC(CMDutyCycleDC theDutyCycle)
		{
			m_active = theDutyCycle.m_active;
			m_random = theDutyCycle.m_random;
			m_type = theDutyCycle.m_type;
			m_idname = theDutyCycle.m_idname;
			float percentLoad = theDutyCycle.m_percentLoad;
			m_percentLoad = percentLoad;
			float amp = theDutyCycle.m_amp;
			m_amp = amp;
			m_stime = theDutyCycle.m_stime;
			m_duration = theDutyCycle.m_duration;
		}
		/// <summary>
		/// Empty strings for type and idname keep GetIndex from dereferencing null on a fresh
		/// record.
		/// </summary>
		public CMDutyCycleDC()
		{
			System.String emptyString = "";
			m_type = emptyString;
			m_idname = emptyString;
		}
		public bool active
		{
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				m_active = value;
			}
			
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return this.m_active;
			}
		}
		public bool random
		{
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				m_random = value;
			}
			
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return this.m_random;
			}
		}
		public System.String type
		{
			set
			{
				m_type = value;
			}
			
			get
			{
				return this.m_type;
			}
		}
		public System.String idname
		{
			set
			{
				m_idname = value;
			}
			
			get
			{
				return this.m_idname;
			}
		}
		public float amp
		{
			set
			{
				m_amp = value;
			}
			
			get
			{
				return this.m_amp;
			}
		}
		public double stime
		{
			set
			{
				m_stime = value;
			}
			
			get
			{
				return this.m_stime;
			}
		}
		public double duration
		{
			set
			{
				m_duration = value;
			}
			
			get
			{
				return this.m_duration;
			}
		}
		public float percentLoad
		{
			set
			{
				m_percentLoad = value;
			}
			
			get
			{
				return this.m_percentLoad;
			}
		}
		
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Same shape as CMDutyCycleDC, except that stime is an int, so times with fractions cannot be
	/// stored.
	/// </summary>
	public class CMDutyCycleCSD : System.IDisposable
	{
		protected bool m_active;
		protected bool m_random;
		protected System.String m_type;
		protected System.String m_idname;
		protected float m_percentLoad;
		protected float m_amp;
		/// <summary>
		/// Unlike the other two record kinds, the start time here is an int rather than a double.
		/// </summary>
		protected int m_stime;
		protected double m_duration;
		/// <summary>
		/// Copies every field, including the int stime, from the source; a null source throws.
		/// </summary>
		public CMDutyCycleCSD(CMDutyCycleCSD theDutyCycle)
		{
			m_active = theDutyCycle.m_active;
			m_random = theDutyCycle.m_random;
			m_type = theDutyCycle.m_type;
			m_idname = theDutyCycle.m_idname;
			float percentLoad = theDutyCycle.m_percentLoad;
			m_percentLoad = percentLoad;
			float amp = theDutyCycle.m_amp;
			m_amp = amp;
			m_stime = theDutyCycle.m_stime;
			m_duration = theDutyCycle.m_duration;
		}
		public CMDutyCycleCSD()
		{
			System.String emptyString = "";
			m_type = emptyString;
			m_idname = emptyString;
		}
		public bool active
		{
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				m_active = value;
			}
			
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return this.m_active;
			}
		}
		public bool random
		{
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				m_random = value;
			}
			
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return this.m_random;
			}
		}
		public System.String type
		{
			set
			{
				m_type = value;
			}
			
			get
			{
				return this.m_type;
			}
		}
		public System.String idname
		{
			set
			{
				m_idname = value;
			}
			
			get
			{
				return this.m_idname;
			}
		}
		public float percentLoad
		{
			set
			{
				m_percentLoad = value;
			}
			
			get
			{
				return this.m_percentLoad;
			}
		}
		public float amp
		{
			set
			{
				m_amp = value;
			}
			
			get
			{
				return this.m_amp;
			}
		}
		public int stime
		{
			set
			{
				m_stime = value;
			}
			
			get
			{
				return this.m_stime;
			}
		}
		public double duration
		{
			set
			{
				m_duration = value;
			}
			
			get
			{
				return this.m_duration;
			}
		}
		
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Keeps CMDutyCycle records only: the overridden CollectionBase hooks reject any other type
	/// before a change to the list takes effect.
	/// </summary>
	public class CMDutyCycleList : System.Collections.CollectionBase
	{
		/// <summary>
		/// Typed as object, so callers must cast; both accessors throw ArgumentException, not
		/// ArgumentOutOfRangeException, when the index is outside 0..Count-1.
		/// </summary>
		public object this[int index]
		{
			get
			{
				if (index >= 0 && index < List.Count)
					return List[index] as CMDutyCycle;
				else
					throw new System.ArgumentException("index beyond collection items amount.", "index");
			}
			// A value of the wrong type passes this bounds check but is then refused by OnValidate
			// and OnSet inside the List assignment.
			set
			{
				if (index >= 0 && index < List.Count)
				{
					List[index] = value;
				}
				else
					throw new System.ArgumentException("index beyond collection items amount.", "index");
			}
		}
		
		/// <summary>
		/// Gives the same bounds check and result as the indexer getter, but typed as CMDutyCycle.
		/// </summary>
		public CMDutyCycle GetItem(int index)
		{
			if (index >= 0 && index < List.Count)
				return List[index] as CMDutyCycle;
			else
				throw new System.ArgumentException("index beyond collection items amount.", "index");
		}
		
		public void SetItem(int index, CMDutyCycle value)
		{
			if (index >= 0 && index < List.Count)
			{
				List[index] = value;
			}
			else
				throw new System.ArgumentException("index beyond collection items amount.", "index");
		}
		
		/// <summary>
		/// Returns the position of the new item, which is the old Count; OnValidate and OnInsert
		/// run first, so a null or a wrong-type value throws and is not added.
		/// </summary>
		public int Add(CMDutyCycle value)
		{
			return List.Add(value);
		}
		
		/// <summary>
		/// Has no bounds check of its own; CollectionBase throws ArgumentOutOfRangeException for an
		/// index below 0 or above Count, so index == Count appends.
		/// </summary>
		public void Insert(int index, CMDutyCycle value)
		{
			List.Insert(index, value);
		}
		
		/// <summary>
		/// Compares with Equals, which for these records is reference identity, so a copy made with
		/// the copy constructor is not found and -1 is returned.
		/// </summary>
		public int IndexOf(CMDutyCycle value)
		{
			return List.IndexOf(value);
		}
		/// <summary>
		/// Scans from the front and returns the first item whose idname matches id exactly,
		/// case-sensitive; duplicates after it are not reached. For example, with idnames
		/// "a","b","a", GetIndex("a") gives 0 and GetIndex("c") gives -1. A null id matches
		/// nothing.
		/// </summary>
		public int GetIndex(System.String id)
		{
			int tmpIndex = 0;
			for (; tmpIndex < List.Count; tmpIndex++)
			{
				// A null idname on a stored item, which only happens if something set it to null,
				// throws here.
				if ((this[tmpIndex] as CMDutyCycle).idname.Equals(id))
					return tmpIndex;
			}
			return - 1;
		}
		/// <summary>
		/// Goes through the indexer, so a bad index throws ArgumentException.
		/// </summary>
		public CMDutyCycle ElementAt(int index)
		{
			return (this[index] as CMDutyCycle);
		}
		public int GetSize()
		{
			return List.Count;
		}
		/// <summary>
		/// Returns the lookup key used by GetIndex; a bad index throws through the indexer.
		/// </summary>
		public System.String ElementName(int index)
		{
			return (this[index] as CMDutyCycle).idname;
		}
		/// <summary>
		/// CollectionBase throws ArgumentException if the value is not in the list, and removes
		/// only the first matching reference.
		/// </summary>
		public void Remove(CMDutyCycle value)
		{
			List.Remove(value);
		}
		
		/// <summary>
		/// Clear goes through OnClear, not OnRemove, so the type check below does not run for it.
		/// </summary>
		public void RemoveAll()
		{
			List.Clear();
		}
		
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool Contains(CMDutyCycle value)
		{
			return List.Contains(value);
		}
		
		/// <summary>
		/// Type.GetType is given a name without an assembly, so it looks in the calling assembly
		/// and the core library; the exact type comparison also rejects subclasses of CMDutyCycle.
		/// A null value throws NullReferenceException from GetType.
		/// </summary>
		protected override void OnInsert(int index, object value)
		{
			if (value.GetType() != System.Type.GetType("MITARIA.CMDutyCycle"))
				throw new System.ArgumentException("value must be of type CMDutyCycle.", "value");
		}
		/// <summary>
		/// Runs before an item is removed, so removing a value of the wrong type fails here.
		/// </summary>
		protected override void OnRemove(int index, object value)
		{
			if (value.GetType() != System.Type.GetType("MITARIA.CMDutyCycle"))
				throw new System.ArgumentException("value must be of type CMDutyCycle.", "value");
		}
		
		/// <summary>
		/// Checks only the incoming value; the old value being replaced is not inspected.
		/// </summary>
		protected override void OnSet(int index, object oldValue, object newValue)
		{
			if (newValue.GetType() != System.Type.GetType("MITARIA.CMDutyCycle"))
				throw new System.ArgumentException("newValue must be of type CMDutyCycle.", "newValue");
		}
		
		/// <summary>
		/// CollectionBase calls this before insert, remove and set as well, so every change is
		/// checked twice for type.
		/// </summary>
		protected override void OnValidate(object value)
		{
			if (value.GetType() != System.Type.GetType("MITARIA.CMDutyCycle"))
				throw new System.ArgumentException("value must be of type CMDutyCycle.");
		}
	}
	/// <summary>
	/// Same contract as CMDutyCycleList but holding CMDutyCycleDC records only; the string-based
	/// type checks name MITARIA.CMDutyCycleDC.
	/// </summary>
	public class CMDutyCycleDCList : System.Collections.CollectionBase
	{
		public object this[int index]
		{
			get
			{
				if (index >= 0 && index < List.Count)
					return List[index] as CMDutyCycleDC;
				else
					throw new System.ArgumentException("index beyond collection items amount.", "index");
			}
			set
			{
				if (index >= 0 && index < List.Count)
				{
					List[index] = value;
				}
				else
					throw new System.ArgumentException("index beyond collection items amount.", "index");
			}
		}
		
		public CMDutyCycleDC GetItem(int index)
		{
			if (index >= 0 && index < List.Count)
				return List[index] as CMDutyCycleDC;
			else
				throw new System.ArgumentException("index beyond collection items amount.", "index");
		}
		
		public void SetItem(int index, CMDutyCycleDC value)
		{
			if (index >= 0 && index < List.Count)
			{
				List[index] = value;
			}
			else
				throw new System.ArgumentException("index beyond collection items amount.", "index");
		}
		
		public int Add(CMDutyCycleDC value)
		{
			return List.Add(value);
		}
		
		public void Insert(int index, CMDutyCycleDC value)
		{
			List.Insert(index, value);
		}
		
		public int IndexOf(CMDutyCycleDC value)
		{
			return List.IndexOf(value);
		}
		/// <summary>
		/// Returns the index of the first item whose idname equals id, or -1 when none does or the
		/// list is empty.
		/// </summary>
		public int GetIndex(System.String id)
		{
			int tmpIndex = 0;
			for (; tmpIndex < List.Count; tmpIndex++)
			{
				if ((this[tmpIndex] as CMDutyCycleDC).idname.Equals(id))
					return tmpIndex;
			}
			return - 1;
		}
		public CMDutyCycleDC ElementAt(int index)
		{
			return (this[index] as CMDutyCycleDC);
		}
		public int GetSize()
		{
			return List.Count;
		}
		public System.String ElementName(int index)
		{
			return (this[index] as CMDutyCycleDC).idname;
		}
		public void Remove(CMDutyCycleDC value)
		{
			List.Remove(value);
		}
		
		public void RemoveAll()
		{
			List.Clear();
		}
		
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool Contains(CMDutyCycleDC value)
		{
			return List.Contains(value);
		}
		
		protected override void OnInsert(int index, object value)
		{
			if (value.GetType() != System.Type.GetType("MITARIA.CMDutyCycleDC"))
				throw new System.ArgumentException("value must be of type CMDutyCycleDC.", "value");
		}
		protected override void OnRemove(int index, object value)
		{
			if (value.GetType() != System.Type.GetType("MITARIA.CMDutyCycleDC"))
				throw new System.ArgumentException("value must be of type CMDutyCycleDC.", "value");
		}
		
		protected override void OnSet(int index, object oldValue, object newValue)
		{
			if (newValue.GetType() != System.Type.GetType("MITARIA.CMDutyCycleDC"))
				throw new System.ArgumentException("newValue must be of type CMDutyCycleDC.", "newValue");
		}
		
		protected override void OnValidate(object value)
		{
			if (value.GetType() != System.Type.GetType("MITARIA.CMDutyCycleDC"))
				throw new System.ArgumentException("value must be of type CMDutyCycleDC.");
		}
	}
	/// <summary>
	/// Same contract as CMDutyCycleList but holding CMDutyCycleCSD records only, with the same
	/// out-of-range and wrong-type exceptions.
	/// </summary>
	public class CMDutyCycleCSDList : System.Collections.CollectionBase
	{
		public object this[int index]
		{
			get
			{
				if (index >= 0 && index < List.Count)
					return List[index] as CMDutyCycleCSD;
				else
					throw new System.ArgumentException("index beyond collection items amount.", "index");
			}
			set
			{
				if (index >= 0 && index < List.Count)
				{
					List[index] = value;
				}
				else
					throw new System.ArgumentException("index beyond collection items amount.", "index");
			}
		}
		
		public CMDutyCycleCSD GetItem(int index)
		{
			if (index >= 0 && index < List.Count)
				return List[index] as CMDutyCycleCSD;
			else
				throw new System.ArgumentException("index beyond collection items amount.", "index");
		}
		
		public void SetItem(int index, CMDutyCycleCSD value)
		{
			if (index >= 0 && index < List.Count)
			{
				List[index] = value;
			}
			else
				throw new System.ArgumentException("index beyond collection items amount.", "index");
		}
		
		public int Add(CMDutyCycleCSD value)
		{
			return List.Add(value);
		}
		
		public void Insert(int index, CMDutyCycleCSD value)
		{
			List.Insert(index, value);
		}
		
		public int IndexOf(CMDutyCycleCSD value)
		{
			return List.IndexOf(value);
		}
		/// <summary>
		/// Linear first-match search on idname; for example, an empty list returns -1 at once.
		/// </summary>
		public int GetIndex(System.String id)
		{
			int tmpIndex = 0;
			for (; tmpIndex < List.Count; tmpIndex++)
			{
				if ((this[tmpIndex] as CMDutyCycleCSD).idname.Equals(id))
					return tmpIndex;
			}
			return - 1;
		}
		public CMDutyCycleCSD ElementAt(int index)
		{
			return (this[index] as CMDutyCycleCSD);
		}
		public int GetSize()
		{
			return List.Count;
		}
		public System.String ElementName(int index)
		{
			return (this[index] as CMDutyCycleCSD).idname;
		}
		public void Remove(CMDutyCycleCSD value)
		{
			List.Remove(value);
		}
		
		public void RemoveAll()
		{
			List.Clear();
		}
		
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool Contains(CMDutyCycleCSD value)
		{
			return List.Contains(value);
		}
		
		protected override void OnInsert(int index, object value)
		{
			if (value.GetType() != System.Type.GetType("MITARIA.CMDutyCycleCSD"))
				throw new System.ArgumentException("value must be of type CMDutyCycleCSD.", "value");
		}
		protected override void OnRemove(int index, object value)
		{
			if (value.GetType() != System.Type.GetType("MITARIA.CMDutyCycleCSD"))
				throw new System.ArgumentException("value must be of type CMDutyCycleCSD.", "value");
		}
		
		protected override void OnSet(int index, object oldValue, object newValue)
		{
			if (newValue.GetType() != System.Type.GetType("MITARIA.CMDutyCycleCSD"))
				throw new System.ArgumentException("newValue must be of type CMDutyCycleCSD.", "newValue");
		}
		
		protected override void OnValidate(object value)
		{
			if (value.GetType() != System.Type.GetType("MITARIA.CMDutyCycleCSD"))
				throw new System.ArgumentException("value must be of type CMDutyCycleCSD.");
		}
	}
	/// <summary>
	/// A subclass supplies the byte form of a duty cycle through the two abstract methods; the
	/// string methods here only convert text to and from ASCII and delegate to them.
	/// </summary>
	public abstract class CMDutyCyclePropBase : System.IDisposable
	{
		/// <summary>
		/// How DataLength is used is up to each override; GetDutyCycleString passes 0.
		/// </summary>
		public abstract byte[] GetDutyCycleBinary(int DataLength);
		public abstract void SetDutyCycle(byte[] data);
		protected CMDutyCyclePropBase()
		{
		}
		/// <summary>
		/// Turns the text into UTF-16 bytes and converts them to ASCII before handing them to the
		/// byte overload, so each non-ASCII character becomes '?'. For example, "A1" becomes the
		/// two bytes 65 and 49. An empty string yields an empty array, and a null string throws
		/// ArgumentNullException from GetBytes.
		/// </summary>
		public virtual void SetDutyCycle(string @string)
		{
			System.Text.Encoding ascii = System.Text.Encoding.ASCII;
			System.Text.Encoding unicode = System.Text.Encoding.Unicode;
			
			byte[] unicodeBytes = unicode.GetBytes(@string);
			// Encoding.Convert decodes the UTF-16 bytes and re-encodes them as ASCII, so one
			// output byte is made per character.
			byte[] result = System.Text.Encoding.Convert(unicode, ascii, unicodeBytes);
			SetDutyCycle(result);
		}
		/// <summary>
		/// Gets the subclass's bytes and decodes them as ASCII, so any byte above 127 comes back as
		/// '?'.
		/// </summary>
		public virtual System.String GetDutyCycleString()
		{
			byte[] dataBuffer = GetDutyCycleBinary(0);
			return new System.String(System.Text.Encoding.ASCII.GetChars(dataBuffer));
		}
		
		/// <summary>
		/// Empty by default; subclasses override it to free whatever their byte data needs.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
		}
		/// <summary>
		/// Calls the virtual overload with true, then asks the garbage collector to skip
		/// finalization for this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
