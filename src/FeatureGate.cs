/*
 * Answers feature queries, and every query returns false in this base class, so subclasses switch
 * features on by overriding them. HasAnyFeature and HasAnyAlternate combine the single checks with
 * short-circuit OR. A later override in a group is called only when every earlier check in that
 * group returned false.
 */
using BFDX.PO.UIText;
using BFDX.Windows.Forms;

public class FeatureGate
{
    public virtual bool HasBaseFeature()
    {
        return false;
    }

    /// <summary>
    /// HasBaseFeature is not part of this group, so a subclass that overrides only HasBaseFeature
    /// still gets false here.
    /// </summary>
    public virtual bool HasAnyFeature()
    {
        if (
            HasFeatureOne()

            || HasFeatureTwo()

            || HasFeatureThree()

            )
        {
            return true;
        }

        if (HasFeatureFour() || HasFeatureFive() || HasFeatureSix()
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
    /// Unlike HasAnyFeature, this group has seven members, and the seventh is checked on its own
    /// after the first six.
    /// </summary>
    public virtual bool HasAnyAlternate()
    {
        if (
            HasAlternateOne()

            || HasAlternateTwo()

            || HasAlternateThree()

            )
        {
            return true;
        }

        if (HasAlternateFour() || HasAlternateFive() || HasAlternateSix()
            )
        {


            return true;
        }


        return HasAlternateSeven();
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
