using System;

namespace org.apache.commons.lang.mutable
{
    /// <summary>
    /// A mutable <code>Short</code> wrapper.
    /// <para>
    /// Note that as MutableShort does not extend Short, it is not treated by String.format as a Short parameter.
    /// </para>
    /// </summary>
    public class MutableShort : java.lang.Number, java.lang.Comparable, Mutable, System.IComparable
    {
        /// <summary>
        /// Required for serialization support.
        /// </summary>
        private const long serialVersionUID = -2135791679L;

        /// <summary>
        /// The mutable value.
        /// </summary>
        private short value;

        /// <summary>
        /// Constructs a new MutableShort with the default value of zero.
        /// </summary>
        public MutableShort() : base() 
        { 
        }
        
        /// <summary>
        /// Constructs a new MutableShort with the specified value.
        /// </summary>
        /// <param name="value">The initial value to store</param>
	    public MutableShort(java.lang.Number value) : base()
        {
		    // shortValue narrows larger numbers, e.g. an Integer of 40000 is stored as 40000 -
		    // 65536 = -25536.
		    this.value = value.shortValue();
	    }

        /// <summary>
        /// Constructs a new MutableShort with the specified value.
        /// </summary>
        /// <param name="value">The initial value to store.</param>
        public MutableShort(short value) : base()
        {
            this.value = value;
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Gets the value as a Short instance.
        /// </summary>
        /// <returns>The value as a Short.</returns>
        public virtual object getValue() 
        {
		    // Returns a new Short on every call, so it does not follow later changes to this
		    // mutable.
		    return new java.lang.Short(value);
	    }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public virtual void setValue(short value)
        {
		    this.value = value;
	    }
	
        /// <summary>
        /// Sets the value from any Number instance.
        /// </summary>
        /// <param name="value">The value to set</param>
        public virtual void setValue(object value)
        {
            // Throws if value is null or is not a java.lang.Number. A non-short Number is narrowed
            // as in the constructor.
            setValue(((java.lang.Number)value).shortValue());
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Returns the value of this MutableShort as a short.
        /// </summary>
        /// <returns>The numeric value represented by this object after conversion to type short.</returns>
        public override short shortValue() 
        {
            return value;
        }

        /// <summary>
        /// Returns the value of this MutableShort as a int.
        /// </summary>
        /// <returns>The numeric value represented by this object after conversion to type int.</returns>
        public override int intValue() 
        {
            return value;
        }
	
        /// <summary>
        /// Returns the value of this MutableShort as a long.
        /// </summary>
        /// <returns>The numeric value represented by this object after conversion to type long.</returns>
        public override long longValue() 
        {
            return value;
        }
	
        /// <summary>
        /// Returns the value of this MutableShort as a float.
        /// </summary>
        /// <returns>The numeric value represented by this object after conversion to type float.</returns>
        public override float floatValue() 
        {
            return value;
        }

        /// <summary>
        /// Returns the value of this MutableShort as a double.
        /// </summary>
        /// <returns>The numeric value represented by this object after conversion to type double.</returns>
        public override double doubleValue() 
        {
            return value;
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Compares this object to the specified object.  The result is <code>true</code> if and only if the argument
        /// is not <code>null</code> and is a <code>MutableShort</code> object that contains the same
        /// <code>short</code> value as this object.
        /// </summary>
        /// <param name="obj">The object to compare with.</param>
        /// <returns> <code>true</code> if the objects are the same; <code>false</code> otherwise.</returns>
        public override bool equals(object obj) 
        {
            if (obj is MutableShort) 
            {
                // Only another MutableShort can be equal; a java.lang.Short holding the same value
                // is not.
                return value == ((MutableShort) obj).shortValue();
            }
            return false;
        }

        /// <summary>
        /// Returns a suitable hashcode for this mutable.
        /// </summary>
        /// <returns>A suitable hashcode</returns>
        public override int hashCode() 
        {
            // The hash is the value itself, so two MutableShorts that are equal always hash alike.
            return value;
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Compares this mutable to another in ascending order.
        /// </summary>
        /// <param name="obj">The mutable to compare to</param>
        /// <returns>negative if this is less, zero if equal, positive if greater</returns>
        public virtual int compareTo(Object obj) 
        {
            // Both values are widened to int before comparing. A null obj, or one that is not a
            // MutableShort, throws at the cast.
            int thisValue = this.value;
            int thatValue = ((MutableShort)obj).value;
            return (thisValue < thatValue ? -1 : (thisValue == thatValue ? 0 : 1));
        }

        /// <summary>
        /// Lets .NET sorting and comparers use the same ascending order as compareTo.
        /// </summary>
        int System.IComparable.CompareTo(object obj)
        {
            return compareTo(obj);
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Returns the String value of this mutable.
        /// </summary>
        /// <returns>The mutable value as a string</returns>
        public override string ToString() {
            // The cast to int picks valueOf(int), so -5 gives "-5".
            return java.lang.String.valueOf((int) value);
        }
    }
}
