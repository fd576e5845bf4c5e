/*
 * Plain data holder for a priced car option with a name and an image URL. Alloys, colours and
 * accessories extend it, and its setters accept any value without checks.
 */
namespace components
{
    public class CarComponent
    {
        private string sName;
        private float fPrice;
        private string sImageUrl;

        public CarComponent()
        {

        }

        public string Name
        {
            get { return sName; }
            set { sName = value; }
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

    }
}
