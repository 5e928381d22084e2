/*
 * Holds inclusive Major and Minor bounds for beacons. The bounds default to the full 0..65535 span
 * on both pairs, which means any beacon. Each setter skips no-op assignments, raises
 * PropertyChanged, then raises Validated with a check that neither pair is inverted. The IsEmpty,
 * IsRange, IsSingle and IsAny predicates classify the bounds. Include uses them to turn the range
 * into handler conditions, and ToString and GetNameString use them to pick a text form. The
 * parameterless Validate asks the parent for the configuration, so SetParent must have been called
 * with a non-null parent first.
 */
using GALVETIX.PrivaZa.Annotations;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.EventArgs;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.PCCodes;

namespace GALVETIX.PrivaZa.Modules.GeoRoaming
{
    /// <summary>
    /// Класс, содержащий набор диапазонов Major и Minor для конкретного бикона.
    /// </summary>
    public class BeaconsRange : System.ComponentModel.INotifyPropertyChanged, IPrivaZaValidable, IElChild
    {
        /// <summary>
        /// These defaults cover the whole ushort span for both pairs, so a range from the
        /// parameterless constructor satisfies IsAny.
        /// </summary>
        private ushort m_majorMin = 0;
        private ushort m_majorMax = 65535;
        private ushort m_minorMin = 0;
        private ushort m_minorMax = 65535;
        private IElParent m_parent;

        /// <summary>
        /// Конструктор для десериализации.
        /// </summary>
        public BeaconsRange()
        {
        }

        /// <summary>
        /// Основной конструктор, инициализирует диапазоны.
        /// </summary>
        /// <param name="majMin"></param>
        /// <param name="majMax"></param>
        /// <param name="minMin"></param>
        /// <param name="minMax"></param>
        public BeaconsRange(ushort majMin, ushort majMax, ushort minMin, ushort minMax)
        {
            // Values are stored without checking their order; a max below its min is kept and only
            // reported by validation.
            m_majorMin = majMin;
            m_majorMax = majMax;
            m_minorMin = minMin;
            m_minorMax = minMax;
        }

        /// <summary>
        /// Верхняя границы диапазона Major. Нижняя соответствует переменной MajorMinValue.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort MajorMaxValue
        {
            get { return m_majorMax; }
            set
            {
                // Assigning the current value returns early, so no change or validation events
                // fire.
                if (value == m_majorMax) return;
                m_majorMax = value;
                OnPropertyChanged();
                // ValidateProp checks both pairs whatever property changed, so a Minor inversion
                // is also reported under this property's name.
                OnValidated(ValidateProp(nameof(MajorMaxValue)));
            }
        }

        /// <summary>
        /// Нижняя границы диапазона Major. Верхняя соответствует переменной MajorMaxValue.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort MajorMinValue
        {
            get { return m_majorMin; }
            set
            {
                if (value == m_majorMin) return;
                m_majorMin = value;
                OnPropertyChanged();
                OnValidated(ValidateProp(nameof(MajorMinValue)));
            }
        }

        /// <summary>
        /// Верхняя границы диапазона Minor. Нижняя соответствует переменной MinorMinValue.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort MinorMaxValue
        {
            get { return m_minorMax; }
            set
            {
                if (value == m_minorMax) return;
                m_minorMax = value;
                OnPropertyChanged();
                OnValidated(ValidateProp(nameof(MinorMaxValue)));
            }
        }

        /// <summary>
        /// Нижняя границы диапазона Minor. Верхняя соответствует переменной MinorMaxValue.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort MinorMinValue
        {
            get { return m_minorMin; }
            set
            {
                if (value == m_minorMin) return;
                m_minorMin = value;
                OnPropertyChanged();
                OnValidated(ValidateProp(nameof(MinorMinValue)));
            }
        }

        /// <summary>
        /// Проверяет, является ли это описание пустым.
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // All four bounds zero count as empty; IsRange and IsSingle both reject this case, so
            // Include adds nothing for it.
            return m_majorMin == 0 && m_majorMax == 0 && m_minorMin == 0 && m_minorMax == 0;
        }

        /// <summary>
        /// Проверяет, является ли это описание описанием диапазона конкретных бикон.
        /// </summary>
        /// <returns></returns>
        public bool IsRange()
        {
            // Not empty, and at least one pair spans more than one value. For example, Major 5..5
            // with Minor 1..10 is a range. The full 0..65535 span also passes, so callers that
            // treat Any separately must test IsAny first.
            return !IsEmpty() && (m_majorMin != m_majorMax || m_minorMin != m_minorMax);
        }

        /// <summary>
        /// Проверяет, является ли это описание описанием единственного бикона.
        /// </summary>
        /// <returns></returns>
        public bool IsSingle()
        {
            // Both pairs collapse to one value, for example Major 7..7 and Minor 3..3 for beacon
            // 7:3. For a non-empty range, exactly one of IsRange and IsSingle is true.
            return !IsEmpty() && m_majorMin == m_majorMax && m_minorMin == m_minorMax;
        }

        /// <summary>
        /// Проверяет, является ли это описание описанием любого бикона.
        /// </summary>
        /// <returns></returns>
        public bool IsAny()
        {
            // Any is exactly the default full span on both pairs.
            return m_majorMin == 0 && m_majorMax == 65535 && m_minorMin == 0 && m_minorMax == 65535;
        }

        /// <summary>
        /// Добавляет это описание в свитч-файл в виде условий на счётчики, общие с биконами.
        /// </summary>
        /// <param name="bconMajor"></param>
        /// <param name="bconMinor"></param>
        /// <param name="handler"></param>
        internal void Include(PrivaZaGlobalVariable bconMajor, PrivaZaGlobalVariable bconMinor, 
            GALVETIX.PrivaZa.Objects.ElContainers.PrivaZaHandler handler)
        {
            // A range adds four inclusive bound conditions, two on each counter. Any also reaches
            // this branch, although PrivaZaGeoRoamingRule only calls Include when
            // ShouldSerializeBeacons excludes Any.
            if (IsRange())
            {
                handler.SwiftConditions.Add(bconMajor.ElConGreaterOrEqual(m_majorMin));
                handler.SwiftConditions.Add(bconMajor.ElConLessOrEqual(m_majorMax));

                handler.SwiftConditions.Add(bconMinor.ElConGreaterOrEqual(m_minorMin));
                handler.SwiftConditions.Add(bconMinor.ElConLessOrEqual(m_minorMax));
            }
            else if (IsSingle())
            {
                // For a single beacon the min and max are equal, so two equality conditions on the
                // min values are enough. An empty range falls through and adds nothing.
                handler.SwiftConditions.Add(bconMajor.ElConEqual(m_majorMin));
                handler.SwiftConditions.Add(bconMinor.ElConEqual(m_minorMin));
            }
        }

        /// <summary>
        /// Создаёт копию этого диапазона бикона.
        /// </summary>
        /// <returns></returns>
        public BeaconsRange Clone()
        {
            // Only the four bounds are carried over; the copy has no parent and no event
            // subscribers.
            return new BeaconsRange(m_majorMin, m_majorMax, m_minorMin, m_minorMax);
        }

        #region IPrivaZaValidable Members

        public event PrivaZaValidationEventHandler Validated;

        private void OnValidated(ValidationInfo info)
        {
            Validated?.Invoke(this, new PrivaZaValidationEventArgs(info));
        }

        /// <summary>
        /// Major is checked first, so when both pairs are inverted only the Major message is
        /// returned. For example, Major 10..5 yields "Major: 5 &lt; 10".
        /// </summary>
        private ValidationPropertyInfo ValidateProp(string propertyName)
        {
            if (m_majorMax < m_majorMin)
                return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, 
                    $"Major: {m_majorMax} < {m_majorMin}");
            if (m_minorMax < m_minorMin)
                return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, 
                    $"Minor: {m_minorMax} < {m_minorMin}");

            return new ValidationPropertyInfo(propertyName, ValidationResults.Success, null);
        }

        #region Validation

        /// <summary>
        /// The result is a Success object with one nested result: the Major inversion, else the
        /// Minor inversion, else Success with an empty message.
        /// </summary>
        public ValidationObjectInfo Validate(PrivaZaConfiguration configuration)
        {
            ValidationObjectInfo txtInfo = new ValidationObjectInfo(this, ValidationResults.Success, null);

            if (m_majorMax < m_majorMin)
            {
                txtInfo.NestedValidation(new ValidationInfo(ValidationResults.Invalid,
                    $"Major: {m_majorMax} < {m_majorMin}"));
            }
            else if (m_minorMax < m_minorMin)
            {
                txtInfo.NestedValidation(new ValidationInfo(ValidationResults.Invalid, 
                    $"Minor: {m_minorMax} < {m_minorMin}"));
            }
            else
            {
                txtInfo.NestedValidation(new ValidationInfo(ValidationResults.Success, 
                    "")); 
            }

            return txtInfo;
        }

        public ValidationObjectInfo Validate()
        {
            // Requires m_parent to be non-null; PrivaZaGeoRoamingRule's Beacons setter sets it to
            // the rule.
            ValidationInfo parInfo = m_parent.TryGetConfiguration(out var cfg);

            // If the configuration can't be obtained, the parent's failure result and message are
            // reported for this range instead of the bounds check.
            return parInfo.IsValidly ? Validate(cfg) : new ValidationObjectInfo(this, parInfo.ValidationResult, parInfo.ValidationErrorMessage);
        }

        public void SetParent(IElParent parent)
        {
            m_parent = parent;
        }

        #endregion

        #endregion

        #region Property Changed Event

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion
        /// <summary>
        /// IsAny is tested first because the full span would also pass IsRange. A single range
        /// falls through to "Beacon: major:minor" using the max values, and so does an empty range,
        /// shown as "Beacon: 0:0".
        /// </summary>
        public override string ToString()
        {
            if (IsAny())
                return "Any beacon";

            if (IsRange())
                return $"Beacons: {this.MajorMinValue}:{this.MinorMinValue} - {this.MajorMaxValue}:{this.MinorMaxValue}";

            return $"Beacon: {this.MajorMaxValue}:{this.MinorMaxValue}";
        }

        /// <summary>
        /// The x4 format gives four lowercase hex digits, so Major 10 with Minor 255 becomes
        /// "000a_00ff". A range joins the min pair and the max pair with a double underscore.
        /// PrivaZaGeoRoamingRule uses this string in handler names.
        /// </summary>
        public string GetNameString()
        {
            if (IsAny())
                return "Any beacon";

            if (IsRange())
                return $"{this.MajorMinValue:x4}_{this.MinorMinValue:x4}__{this.MajorMaxValue:x4}_{this.MinorMaxValue:x4}";

            return $"{this.MajorMaxValue:x4}_{this.MinorMaxValue:x4}";
        }
    }
}
