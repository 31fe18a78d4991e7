using System.Text;

/// <summary>
/// The option's code is the single character whose ASCII value is CodeNumber, so 63 gives a
/// one-character string.
/// </summary>
public sealed class CodeOption : CommandBase
{
    public CodeOption()
    {
        byte[] bmdc;

        this.Name = StringTable.Get(-531578788);
        this.CodeNumber = 63;

        byte[] empty = new byte[1];
        Encoding ascii = Encoding.ASCII;
        // bmdc and empty are the same one-byte array, so writing bmdc[0] fills the buffer that
        // GetString reads.
        bmdc = empty;
        bmdc[0] = (byte)CodeNumber;

        this.Code = ascii.GetString(bmdc);
        this.GPSFunction = true;
        this.RecordFunction = true;
        this.UpendFunction = true;
        this.WorkAloneFunction = true;
        this.Description = string.Format(StringTable.Get(-531578796)
            , this.Name, Strings.GetText(4618));
    }
}
