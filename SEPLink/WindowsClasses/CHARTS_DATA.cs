/*
 * Holds three chart name strings plus a short counter and serializes only the three strings,
 * writing them under fixed keys in GetObjectData that the protected constructor reads back, so a
 * deserialized instance has the counter at zero.
 */
using System;
using System.Runtime.Serialization;

namespace CALDEVIA.SEP_HMI.WindowsClasses
{
    /// <summary>
    /// With ISerializable, formatters call GetObjectData and the protected constructor instead of
    /// copying fields directly.
    /// </summary>
    [Serializable]
    public class CHARTS_DATA : ISerializable
    {
        #region PRIVATE MEMBERS

        private string _contemporaryChart;
        private string _lastChart;
        private string _beforeLastChart;
        /// <summary>
        /// Not written by GetObjectData, so its value is lost on a serialization round trip.
        /// </summary>
        private short _CurrentlyOpened;

        #endregion PRIVATE MEMBERS

        #region STRUCTORS

        internal CHARTS_DATA(string initialVal)
        {
            // All three slots start equal, so every chart property returns initialVal until set
            // separately.
            _contemporaryChart = _lastChart = _beforeLastChart = initialVal;
            _CurrentlyOpened = 0;
        }

        #endregion STRUCTORS

        #region PUBLIC PROPERTIES

        public short CurrentlyOpened
        {
            get { return _CurrentlyOpened; }
            set { _CurrentlyOpened = value; }
        }

        public string contemporaryChart
        {
            get { return _contemporaryChart; }
            set { _contemporaryChart = value; }
        }

        public string lastChart
        {
            get { return _lastChart; }
            set { _lastChart = value; }
        }

        public string beforeLastChart
        {
            get { return _beforeLastChart; }
            set { _beforeLastChart = value; }
        }

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These keys must match the ones read in the deserialization constructor, or reading
            // stored data fails.
            info.AddValue("Contemporary", _contemporaryChart);
            info.AddValue("Last", _lastChart);
            info.AddValue("BeforeLast", _beforeLastChart);
        }

        #endregion PUBLIC METHODS

        #region DESERIALIZATION CONSTRUCTOR

        /// <summary>
        /// GetString throws SerializationException when a key is absent.
        /// </summary>
        protected CHARTS_DATA(SerializationInfo info, StreamingContext context)
        {
            _contemporaryChart = info.GetString("Contemporary");
            _lastChart = info.GetString("Last");
            _beforeLastChart = info.GetString("BeforeLast");
        }

        #endregion DESERIALIZATION CONSTRUCTOR
    }
}
