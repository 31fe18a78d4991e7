using BFDX.PO.UIText;
using BFDX.Windows.Forms;

public class FeatureGate
{
    public virtual bool HasBaseFeature()
    {
        return false;
    }

    /// <summary>
    /// True when any of the six feature checks is true; every check defaults to false, so a
    /// subclass must override one to enable it.
    /// </summary>
    public virtual bool HasAnyFeature()
    {
        FeatureGate MMFieldItem = this;
        if (
            MMFieldItem.HasFeatureOne()

            || MMFieldItem.HasFeatureTwo()

            || MMFieldItem.HasFeatureThree()

            )
        {
            return true;
        }

        if (MMFieldItem.HasFeatureFour() || MMFieldItem.HasFeatureFive() || MMFieldItem.HasFeatureSix()
            )
        {
            return true;
        }
        return false;
    }

    public virtual bool HasFeatureOne()
    {
        return false;
    }
    public virtual bool HasFeatureTwo()
    {
        return false;
    }
    public virtual bool HasFeatureThree()
    {
        return false;
    }


    public virtual bool HasFeatureFour()
    {
        return false;
    }
    public virtual bool HasFeatureFive()
    {
        return false;
    }
    public virtual bool HasFeatureSix()
    {
        return false;
    }

    /// <summary>
    /// Same as HasAnyFeature for the seven alternate checks; the seventh decides the result only
    /// when the first six are all false.
    /// </summary>
    public virtual bool HasAnyAlternate()
    {
        FeatureGate sdm = this;
        if (
            sdm.HasAlternateOne()

            || sdm.HasAlternateTwo()

            || sdm.HasAlternateThree()

            )
        {
            return true;
        }

        if (sdm.HasAlternateFour() || sdm.HasAlternateFive() || sdm.HasAlternateSix()
            )
        {


            return true;
        }


        return sdm.HasAlternateSeven();
    }
    public virtual bool HasAlternateOne()
    {
        return false;
    }
    public virtual bool HasAlternateTwo()
    {
        return false;
    }
    public virtual bool HasAlternateThree()
    {
        return false;
    }


    public virtual bool HasAlternateFour()
    {
        return false;
    }
    public virtual bool HasAlternateFive()
    {
        return false;
    }
    public virtual bool HasAlternateSix()
    {
        return false;
    }
    public virtual bool HasAlternateSeven()
    {
        return false;
    }


}
