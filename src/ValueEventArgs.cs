/*
 * Event data that hands a single Context object to handlers.
 */
using System;

public sealed class ValueEventArgs : EventArgs
{
    private Context context;

    public ValueEventArgs(Context context)
    {
        this.context = context;
    }

    public Context Context()
    {
        return context;
    }
}
