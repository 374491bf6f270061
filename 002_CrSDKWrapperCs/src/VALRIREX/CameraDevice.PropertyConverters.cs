using System;
using System.Runtime.InteropServices;

// Must preserved namespace name for Wrapper DLL
namespace VALRIREX
{
	/* CameraDevice class (part)
	 *
	 * Converters of the native property structures to the managed property classes.
	 */
	public partial class CameraDevice
	{
		/** @brief Converts a Lib.CWDeviceProperty to a CrDeviceProperty.

		 currentValue and each element of values are boxed with the type that valueType names
		 (reverse of SetDeviceProperty).
		 @param p pointer to a Lib.CWDeviceProperty
		 */
		private CrDeviceProperty<object> CWDevPropToCrDevProp(IntPtr p)
		{
			// p must point to a valid Lib.CWDeviceProperty; its fields are copied into a managed
			// struct.
			Lib.CWDeviceProperty cwProp = (Lib.CWDeviceProperty)Marshal.PtrToStructure(p, typeof(Lib.CWDeviceProperty));

			CrDeviceProperty<object> prop = new CrDeviceProperty<object>();
			prop.code = (CrDevicePropertyCode)cwProp.code;
			prop.valueType = (CrDataType)cwProp.valueType;
			prop.enableFlag = (CrPropertyEnableFlag)cwProp.enableFlag;

			// String properties leave values empty; only currentValue is filled.
			if (prop.valueType == CrDataType.CrDataType_STR)
			{
				// currentStr = length character + text
				if (null == cwProp.currentStr || 0 == cwProp.currentStr.Length)
				{
					prop.currentValue = "";
				}
				else
				{
					// Drops the leading length character; a one-character string gives "".
					prop.currentValue = cwProp.currentStr.Substring(1);
				}
			}
			else
			{
				prop.currentValue = BoxValue(prop.valueType, cwProp.currentValue);
				// Bounded by both the reported count and the marshalled array, so a valuesSize
				// larger than the array stops at its end.
				for (UInt32 i = 0; i < cwProp.valuesSize && i < cwProp.values.Length; ++i)
				{
					prop.values.Add(BoxValue(prop.valueType, cwProp.values[i]));
				}
			}

			return prop;
		}

		/** @brief Converts a Lib.CWLiveViewProperty to a CrLiveViewProperty.

		 @param p pointer to a Lib.CWLiveViewProperty
		 */
		private CrLiveViewProperty<object> CWLvPropToCrLvProp(IntPtr p)
		{
			Lib.CWLiveViewProperty cwProp = (Lib.CWLiveViewProperty)Marshal.PtrToStructure(p, typeof(Lib.CWLiveViewProperty));

			CrLiveViewProperty<object> prop = new CrLiveViewProperty<object>();
			prop.code = (CrLiveViewPropertyCode)cwProp.code;
			prop.valueType = (CrDataType)cwProp.valueType;
			prop.enableFlag = (CrPropertyEnableFlag)cwProp.enableFlag;
			prop.currentValue = BoxValue(prop.valueType, cwProp.currentValue);

			return prop;
		}

		/** @brief Boxes a value held as UInt64 with the type that type names
		 (the element type for array and range types; UInt64 for the others).
		 */
		private static object BoxValue(CrDataType type, UInt64 value)
		{
			// Clears the array and range bits so the element type picks the cast; an array of
			// UInt16 boxes each element as UInt16.
			switch ((CrDataType)((UInt32)type & ~(UInt32)(CrDataType.CrDataType_ArrayBit | CrDataType.CrDataType_RangeBit)))
			{
				case CrDataType.CrDataType_UInt8:
					// Casts keep only the low bytes and, unchecked, reinterpret the sign: 0xFF as
					// Int8 gives -1.
					return (byte)value;
				case CrDataType.CrDataType_Int8:
					return (sbyte)value;
				case CrDataType.CrDataType_UInt16:
					return (UInt16)value;
				case CrDataType.CrDataType_Int16:
					return (Int16)value;
				case CrDataType.CrDataType_UInt32:
					return (UInt32)value;
				case CrDataType.CrDataType_Int32:
					return (Int32)value;
				case CrDataType.CrDataType_Int64:
					return (Int64)value;
				default:
					// Any other type, including UInt64, stays boxed as UInt64.
					return value;
			}
		}
	}
}
