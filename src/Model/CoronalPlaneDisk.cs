/*
 * Holds a disc's coronal position as three flags, of which setters keep at most one true. The
 * object starts with Top set. Setting a flag true clears the other two. Setting one false clears
 * nothing else, so all three can end up false. ToString reports Top as not displaced, Left as
 * lateral and anything else as medial.
 */
namespace MedicalReport.Model
{
    public class CoronalPlaneDisk 
    {
        private bool _isTop = true;
        private bool _isLeft = false;
        private bool _isRight = false;
        public bool IsTop 
        { 
            get => _isTop;
            set 
            {
                _isTop = value;
                // The other flags are cleared through their properties, and because false is
                // passed, those setters stop there without clearing anything in turn.
                if (value)
                {
                    IsLeft = false;
                    IsRight = false;

                }
            }
        }
        public bool IsLeft 
        {
            get => _isLeft;
            set
            {
                _isLeft = value;
                if (value)
                {
                    IsTop = false;
                    IsRight = false;
                }
            }
        }
        public bool IsRight 
        {
            get => _isRight;
            set
            {
                _isRight = value;
                if (value)
                {
                    IsTop = false;
                    IsLeft = false;
                }
            }
        }
        public override string ToString()
        {
            if(IsTop) return "не смещен";
            if(IsLeft) return "смещен латерально";
            return "смещен медиально";
        }
    }
}
