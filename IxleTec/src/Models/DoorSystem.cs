/*
 * Classifies a door from its free-text common name into a DoorSystemType, chosen once in the
 * constructor and exposed through Type. Each Is* test trims and lower-cases the name and then
 * looks for fixed substrings, so matching ignores case and outer spaces but not inner spelling or
 * punctuation. The tests run in a fixed order and the first hit wins, so a name that fits several
 * patterns gets the earliest type. A name that fits none leaves Type at the default value of
 * DoorSystemType.
 */
using System;

namespace IxleTec.Models
{
    public class DoorSystem
    {
        private DoorSystemType m_Type;

        /// <summary>
        /// The order of the tests settles overlaps: Barn Door Pocket becomes Pocket and Pocket
        /// Existing becomes Pocket, since IsPocket runs before both. A null commonName throws from
        /// Trim in the first test.
        /// </summary>
        public DoorSystem(string commonName)
        {
            if (IsSingleBiFold(commonName))
            {
                m_Type = DoorSystemType.SingleBifold;
            }
            else if (IsDoubleBiFold(commonName))
            {
                m_Type = DoorSystemType.DoubleBifold;
            }
            else if (IsDoublePrehung(commonName))
            {
                m_Type = DoorSystemType.DoublePrehung;
            }
            else if (IsDoubleSwing(commonName))
            {
                m_Type = DoorSystemType.DoubleSwing;
            }
            else if (IsSingleInteriorPrehung(commonName))
            {
                m_Type = DoorSystemType.SingleInteriorPrehung;
            }
            else if (IsSingleFirePrehung(commonName))
            {
                m_Type = DoorSystemType.SingleFirePrehung;
            }
            else if (IsSingleSwing(commonName))
            {
                m_Type = DoorSystemType.SingleSwing;
            }
            else if (IsThreeDoorBypass(commonName))
            {
                m_Type = DoorSystemType.ThreeDoorBypass;
            }
            else if (IsTwoDoorBypass(commonName))
            {
                m_Type = DoorSystemType.TwoDoorBypass;
            }
            else if (IsFourDoorBypass(commonName))
            {
                m_Type = DoorSystemType.FourDoorBypass;
            }
            else if (IsPocket(commonName))
            {
                m_Type = DoorSystemType.Pocket;
            }
            else if (IsBarnDoor(commonName))
            {
                m_Type = DoorSystemType.BarnDoor;
            }
            else if (IsExisting(commonName))
            {
                m_Type = DoorSystemType.Existing;
            }
        }

        /// <summary>
        /// Matches any name that contains existing, so it only catches names that every earlier
        /// test passed over.
        /// </summary>
        private bool IsExisting(string commonName)
        {
            commonName = NormalizeCommonName(commonName);

            if (commonName.Contains("existing"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Accepts both word orders, so Barn Door 36 and Door Barn 36 both match.
        /// </summary>
        private bool IsBarnDoor(string commonName)
        {
            commonName = NormalizeCommonName(commonName);

            if (commonName.Contains("door barn"))
            {
                return true;
            }

            if (commonName.Contains("barn door"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The dbl bifold std check also matches longer names such as MDF Dbl Bifold Std; both
        /// patterns lead to DoubleBifold.
        /// </summary>
        private bool IsDoubleBiFold(string commonName)
        {
            commonName = NormalizeCommonName(commonName);

            if (commonName.Contains("dbl bifold std"))
            {
                return true;
            }

            if (commonName.Contains("dbl s&r bifold"))
            {
                return true;
            }

            if (commonName.Contains("dbl bf custom"))
            {
                return true;
            }

            if (commonName.Contains("mdf dbl bifold"))
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// The two S&amp;R spellings need the period after sgl, so Sgl S&amp;R Bifold without it
        /// fits none of these patterns, or any later test.
        /// </summary>
        private bool IsSingleBiFold(string commonName)
        {
            commonName = NormalizeCommonName(commonName);

            if (commonName.Contains("sgl bifold std"))
            {
                return true;
            }

            if (commonName.Contains("sgl. s&r bifold"))
            {
                return true;
            }

            if (commonName.Contains("sgl. s&r bi-fold"))
            {
                return true;
            }

            if (commonName.Contains("sgl bf custom"))
            {
                return true;
            }

            if (commonName.Contains("mdf sgl bifold"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Calls Trim and then ToLower in the current culture. Each Is* test calls it for itself,
        /// so every test accepts the raw name.
        /// </summary>
        private string NormalizeCommonName(string commonName)
        {
            return commonName.Trim().ToLower();
        }

        private bool IsPocket(string commonName)
        {
            commonName = NormalizeCommonName(commonName);

            if (commonName.Contains("pocket"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Like the two- and three-door tests, it needs the hyphen, so 4 door bypass does not
        /// match.
        /// </summary>
        private bool IsFourDoorBypass(string commonName)
        {
            commonName = NormalizeCommonName(commonName);

            if (commonName.Contains("4-door bypass"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs after both prehung tests, so a name with both single prehung and single swing
        /// becomes SingleInteriorPrehung.
        /// </summary>
        private bool IsSingleSwing(string commonName)
        {
            commonName = NormalizeCommonName(commonName);

            if (commonName.Contains("single swing"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Either spelling matches; IsDoublePrehung runs earlier, so a name that also contains
        /// double prehung becomes DoublePrehung.
        /// </summary>
        private bool IsDoubleSwing(string commonName)
        {
            commonName = NormalizeCommonName(commonName);

            if (commonName.Contains("double swing"))
            {
                return true;
            }

            if (commonName.Contains("dbl swing"))
            {
                return true;
            }

            return false;
        }

        private bool IsTwoDoorBypass(string commonName)
        {
            commonName = NormalizeCommonName(commonName);

            if (commonName.Contains("2-door bypass"))
            {
                return true;
            }

            return false;
        }

        private bool IsThreeDoorBypass(string commonName)
        {
            commonName = NormalizeCommonName(commonName);

            if (commonName.Contains("3-door bypass"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Does not match sgl fire-prehung, which IsSingleFirePrehung handles next.
        /// </summary>
        private bool IsSingleInteriorPrehung(string commonName)
        {
            commonName = NormalizeCommonName(commonName);

            if (commonName.Contains("single prehung"))
            {
                return true;
            }

            return false;
        }

        private bool IsSingleFirePrehung(string commonName)
        {
            commonName = NormalizeCommonName(commonName);

            if (commonName.Contains("sgl fire-prehung"))
            {
                return true;
            }

            return false;
        }

        private bool IsDoublePrehung(string commonName)
        {
            commonName = NormalizeCommonName(commonName);

            if (commonName.Contains("double prehung"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Set only in the constructor, and never changes after that.
        /// </summary>
        public DoorSystemType Type
        {
            get { return m_Type; }
        }
    }
}
