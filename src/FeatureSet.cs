/*
 * Feature queries that all return false here; Default is a shared, reassignable instance for
 * callers that need one.
 */
using BFDX.IO;
using System.Windows.Forms;
using BFDX.Windows.Forms;

public class FeatureSet
{
    public static FeatureSet Default = new FeatureSet();

    public virtual bool IsFeatureOne()
    {
        return false;
    }

    public virtual bool IsFeatureTwo()
    {
        return false;
    }

    public virtual bool IsFeatureThree()
    {
        return false;
    }
}
