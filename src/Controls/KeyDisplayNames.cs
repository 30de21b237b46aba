namespace WpfKb.Controls
{
    // <summary>
    // Nazwy przycisków.
    // </summary>
    public enum KeyDisplayNames
    {
        //przycisk BkSp (BackSpace)
        Bksp,
        //przycisk Del (Delete)
        Del,
        //przycisk Enter
        Enter,
        // przycisk Shift
        Shift,
        //przycisk Clear
        Clear,
        //przycisk Next
        Next,
        //przycisk Caps-lock (CapsLock)
        Caps,
		//przycisk Tab (Tabulator)
        Tab
    }

}
