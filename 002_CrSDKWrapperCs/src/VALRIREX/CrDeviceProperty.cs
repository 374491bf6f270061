using System.Collections.Generic;

namespace VALRIREX
{
    /* Camera device property: currentValue and values are of the type that valueType names */
    public class CrDeviceProperty<T>
    {
        public CrDevicePropertyCode code;
        public CrDataType valueType;
        public CrPropertyEnableFlag enableFlag;
        public T currentValue;
        /// <summary>
        /// Starts as an empty list, not null, so callers can enumerate it before any value is
        /// added.
        /// </summary>
        public List<T> values = new List<T>();      /* possible values */
    }
}
