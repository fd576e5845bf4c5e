/*
 * Models one car variant: descriptive fields set through properties, plus lists of the alloys,
 * colours and accessories it offers, built through the Add methods. The first alloy and first
 * colour added become the current ones, while the current accessory is left for callers to set. An
 * accessory added with type "permanent" starts equipped, and any other type starts unequipped. The
 * Get methods hand back the variant's own lists, so changes made through them alter the variant.
 */
using System;
using System.Collections.Generic;

namespace components
{
    public class Variant
    {
        private string sMake;
        private string sModel;
        private string sName;
        private float fPrice;
        private string sImageUrl;
        private EWheelDrive eDrive;
        private EWheels eWheelType;
        private ECarWindowType eCarWindows;
        private string sVariantBundleId;
        private string sAlloysBundleId;
        private string sAccessoriesBundleId;
        
        /// <summary>
        /// Current selections. The setters do not check that a value is in the matching list, and
        /// each stays null until an item is added or a value is set.
        /// </summary>
        private VariantAlloy _CurrentAlloy;
        private VariantColor _CurrentColor;
        private VariantAccessory _CurrentAccessory;
        
        /// <summary>
        /// Created in the constructor, so the Add and Get methods always work on an existing list.
        /// </summary>
        List<VariantAlloy> aAlloys;
        List<VariantColor> aColors;
        List<VariantAccessory> aAccessories;
        /// <summary>
        /// Exposed as DoorHandles, SideMirrors and Bumper; they are false until set.
        /// </summary>
        bool bBodyColorDoorHandles;
        bool bBodyColorSideMirrors;
        bool bBodyColorBumper;
        
        private string sEngineName;
        private string sFuel;
        private string sTransmission;
        
        /// <summary>
        /// Only make and model come from the constructor; all other fields keep their defaults
        /// until set. Model has no setter, so it is fixed for the object's life.
        /// </summary>
        public Variant(string make, string model)
        {
            sMake = make;
            sModel = model;

            aAlloys = new List<VariantAlloy>();
            aColors = new List<VariantColor>();
            aAccessories = new List<VariantAccessory>();
        }

        public string Engine
        {
            get { return sEngineName; }
            set { sEngineName = value; }
        }

        public string Fuel
        {
            get { return this.sFuel; }
            set { this.sFuel = value; }
        }

        public string Transmission
        {
            get { return this.sTransmission; }
            set { this.sTransmission = value; }
        }

        public EWheels WheelType
        {
            get { return this.eWheelType; }
            set { this.eWheelType = value; }
        }

        public ECarWindowType Windows
        {
            get { return this.eCarWindows; }
            set { this.eCarWindows = value; }
        }

        public bool DoorHandles
        {
            get { return this.bBodyColorDoorHandles; }
            set { this.bBodyColorDoorHandles = value; }
        }

        public bool SideMirrors
        {
            get { return this.bBodyColorSideMirrors; }
            set { this.bBodyColorSideMirrors = value; }
        }

        public bool Bumper
        {
            get { return this.bBodyColorBumper; }
            set { this.bBodyColorBumper = value; }
        }

        public string Name
        {
            get { return sName; }
            set { sName = value; }
        }

        public string Model
        {
            get { return sModel; }
        }

        public float Price
        {
            get { return fPrice; }
            set { fPrice = value; }
        }

        public string Image
        {
            get { return sImageUrl; }
            set { sImageUrl = value; }
        }

        public EWheelDrive Drive
        {
            get { return eDrive; }
            set { eDrive = value; }
        }

        public VariantAlloy CurrentAlloy
        {
            get { return _CurrentAlloy; }
            set { _CurrentAlloy = value; }
        }

        public VariantColor CurrentColor
        {
            get { return _CurrentColor; }
            set { _CurrentColor = value; }
        }

        public VariantAccessory CurrentAccessory
        {
            get { return _CurrentAccessory; }
            set { _CurrentAccessory = value; }
        }

        public void AddVariantAlloy(string name, float price, string imageUrl)
        {
            VariantAlloy _alloy = new VariantAlloy();
            _alloy.Name = name;
            _alloy.Price = price;
            _alloy.Image = imageUrl;
            // Checked before the Add, so only the first alloy becomes current: adding A then B
            // leaves A current.
            if (aAlloys.Count == 0)
            {
                _CurrentAlloy = _alloy;
            }
            aAlloys.Add(_alloy);
        }

        public void AddVariantColor(string name, float price, string imageUrl, int r, int g, int b)
        {
            VariantColor _color = new VariantColor();
            _color.Name = name;
            _color.Price = price;
            _color.Image = imageUrl;
            // The channels are stored as given, with no range check or clamping; the scale is left
            // to whoever reads them.
            _color.RValue = r;
            _color.BValue = b;
            _color.GValue =  g;
            if (aColors.Count == 0)
            {
                _CurrentColor = _color;
            }
            aColors.Add(_color);
        }

        public void AddVariantAccessory(string name, float price, string imageUrl, string type, string category, string objectName)
        {
            VariantAccessory _accessory  = new VariantAccessory();
            _accessory.Name = name;
            _accessory.Price = price;
            _accessory.Image = imageUrl;
            _accessory.Type = type;
            _accessory.GameObjectName = objectName;
            _accessory.Category = category;
            // Exact, case-sensitive comparison: "permanent" equips the accessory, while
            // "Permanent" or null leaves it unequipped. Unlike alloys and colours, adding an
            // accessory never changes CurrentAccessory.
            if (type == "permanent")
            {
                _accessory.Equipped = true;
            }
            else
            {
                _accessory.Equipped = false;
            }
            aAccessories.Add(_accessory);
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<VariantColor> GetSupportedColors()
        {
            return aColors;
        }

        public List<VariantAccessory> GetSupportedAccessories()
        {
            return aAccessories;
        }

        public List<VariantAlloy> GetSupportedAlloys()
        {
            return aAlloys;
        }
    }

    /// <summary>
    /// Accessory option with an equipped flag, a type, a category and the object name given to
    /// AddVariantAccessory. Equipped is set from the type when the accessory is added and can be
    /// changed later.
    /// </summary>
    public class VariantAccessory : CarComponent
    {
        bool bEquipped;
        string sType;
        string sCategory;
        string sNameInModel;
        public VariantAccessory()
        {

        }

        public bool Equipped
        {
            get { return bEquipped; }
            set { bEquipped = value; }
        }

        public string GameObjectName
        {
            get { return sNameInModel; }
            set { sNameInModel = value; }
        }

        public string Type
        {
            get { return sType; }
            set { sType = value; }
        }

        public string Category
        {
            get { return sCategory; }
            set { sCategory = value; }
        }
    }

    /// <summary>
    /// Alloy option that adds no members to CarComponent.
    /// </summary>
    public class VariantAlloy : CarComponent
    {
        public VariantAlloy()
        {

        }
    }

    /// <summary>
    /// Colour option holding red, green and blue channels as plain ints set by AddVariantColor.
    /// </summary>
    public class VariantColor : CarComponent
    {
        int iRValue;
        int iGValue;
        int iBValue;
        public VariantColor()
        {
            
        }

        public int RValue
        {
            get { return iRValue; }
            set { iRValue = value; }
        }

        public int GValue
        {
            get { return iGValue; }
            set { iGValue = value; }
        }

        public int BValue
        {
            get { return iBValue; }
            set { iBValue = value; }
        }
    }
}
