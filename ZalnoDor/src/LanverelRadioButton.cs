/*
 * Radio button that claims any key GlobalFunction.IsHotKey accepts, treating it as input and
 * stopping its default dialog handling.
 */
namespace ZalnoDor
{
	using System;
	using System.Windows.Forms;

   public class LanverelRadioButton : System.Windows.Forms.RadioButton
	{
      protected override bool ProcessDialogKey(Keys keyData)
      {
         // Uppercased enum name, so modified keys read like "F5, CONTROL".
         String response = keyData.ToString().ToUpper();
         
         if (GlobalFunction.IsHotKey(response))
         {
            // True marks the key handled, skipping base dialog navigation.
            return true;
         }

         return base.ProcessDialogKey(keyData);
      }

      protected override bool IsInputKey(Keys keyData)
      {
         String response = keyData.ToString().ToUpper();

         if (GlobalFunction.IsHotKey(response))
         {
            // True routes the key to this control's key events.
            return true;
         }

         return base.IsInputKey(keyData);
      }
   }
}
