/*
 * A TextBox that catches message 256 with key code 38 or 40 before normal processing and raises
 * MyKeyUp or MyKeyDown instead. Subscribers are kept in two private delegate fields, which are
 * updated without locks by compare-and-swap loops. Other messages and other keys pass to the base
 * TextBox unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public class MyEdit : TextBox
{
    private EventHandler oEventHandlerKeyUp = null;
    public event EventHandler MyKeyUp
    {
        add
        {
            EventHandler oOld;
            EventHandler oNew;
            // Builds the new list from a snapshot and stores it only if the field still holds that
            // snapshot. If another thread changed the field in between, the loop retries, so a
            // concurrent subscription is not lost.
            do
            {
                oOld = oEventHandlerKeyUp;
                oNew = (EventHandler)Delegate.Combine(oOld, value);
            } while (System.Threading.Interlocked.CompareExchange(ref oEventHandlerKeyUp, oNew, oOld) != oOld);
        }
        remove
        {
            EventHandler oOld;
            EventHandler oNew;
            do
            {
                oOld = oEventHandlerKeyUp;
                oNew = (EventHandler)Delegate.Remove(oOld, value);
            } while (System.Threading.Interlocked.CompareExchange(ref oEventHandlerKeyUp, oNew, oOld) != oOld);
        }
    }

    private EventHandler oEventHandlerKeyDown = null;
    public event EventHandler MyKeyDown
    {
        add
        {
            EventHandler oOld;
            EventHandler oNew;
            do
            {
                oOld = oEventHandlerKeyDown;
                oNew = (EventHandler)Delegate.Combine(oOld, value);
            } while (System.Threading.Interlocked.CompareExchange(ref oEventHandlerKeyDown, oNew, oOld) != oOld);
        }
        remove
        {
            EventHandler oOld;
            EventHandler oNew;
            do
            {
                oOld = oEventHandlerKeyDown;
                oNew = (EventHandler)Delegate.Remove(oOld, value);
            } while (System.Threading.Interlocked.CompareExchange(ref oEventHandlerKeyDown, oNew, oOld) != oOld);
        }
    }
    public override bool PreProcessMessage(ref Message msg)
    {
        if (msg.Msg == 256)
        {
            if (msg.WParam.ToInt32() == 38)
            {
                if (oEventHandlerKeyUp != null)
                    oEventHandlerKeyUp(this, new EventArgs());
                // Returning true marks the message as handled, so the TextBox never sees this key,
                // even when no handler is attached.
                return true;
            }
            else if (msg.WParam.ToInt32() == 40)
            {
                if (oEventHandlerKeyDown != null)
                    oEventHandlerKeyDown(this, new EventArgs());
                return true;
            }
        }
        // For example, message 256 with key code 37 reaches this point and is processed normally.
        return base.PreProcessMessage(ref msg);
    }

}
