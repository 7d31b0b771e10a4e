/*
 * Copies values by reflection between the private instance fields of an object and the controls of
 * a form. Each field maps to a private form field named by a type prefix plus the field name with
 * its first character dropped and the next one capitalised. The value is read or written through
 * the control property that suits the field's type. Fields whose names start with two underscores
 * are skipped.
 */
#region

using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GenTools;

#endregion

namespace AsmUp
{
  /// <summary>
  /// Класс "загребалки", для заполнения объекта из формы
  /// </summary>
  public sealed class Grabber
  {
    /// <summary>
    /// Builds the control name from 'mc_', a type tag, and the field name minus its first character
    /// with the second upper-cased. For example, string '_name' gives 'mc_txtName' and bool 'mIsOn'
    /// gives 'mc_chkIsOn'. Names shorter than two characters make Substring throw.
    /// </summary>
    private static string GetFormControlName(FieldInfo fi)
    {
      var res = new StringBuilder();
      res.Append("mc_");
      if (fi.FieldType.IsEnum)
      {
        res.Append("cmb");
      }
      else if (fi.FieldType == typeof(string))
      {
        res.Append("txt");
      }
      else if (fi.FieldType == typeof(int))
      {
        res.Append("txt");
      }
      else if(fi.FieldType == typeof(DateTime))
      {
        res.Append("dt");
      }
      else if(fi.FieldType == typeof(bool))
      {
        res.Append("chk");
      }
      else
      {
        throw new Exception("Тип не поддержуется");
      }
      res.Append(fi.Name.Substring(1, 1).ToUpper());
      res.Append(fi.Name.Substring(2));
      return res.ToString();
    }
    /// <summary>
    /// Ints use Text like strings, so their value travels as a string and is converted on each
    /// side.
    /// </summary>
    private static string GetFormControlValueName(FieldInfo fi)
    {
      if (fi.FieldType.IsEnum)
      {
        return "SelectedItem";
      }
      else if (fi.FieldType == typeof(string))
      {
        return "Text";
      }
      else if (fi.FieldType == typeof(int))
      {
        return "Text";
      }
      else if (fi.FieldType == typeof(DateTime))
      {
        return "Value";
      }
      else if (fi.FieldType == typeof(bool))
      {
        return "Checked";
      }
      
      throw new Exception("Тип не поддержуется");
    }

    public static void GetDataFromForm(Form form, object obj)
    {
      var fields = obj.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
      foreach (var fi in fields)
      {
        if (fi.Name.Length > 1 && fi.Name[0] == '_' && fi.Name[1] == '_')
        {
          continue;
        }
        // Each field is handled on its own. A missing control, an unsupported type or a failed
        // conversion is logged, that field is left unchanged, and the loop goes on.
        try
        {
          var fiF = form.GetType().GetField(GetFormControlName(fi), BindingFlags.NonPublic | BindingFlags.Instance);
          var valControl = fiF.GetValue(form);
          var val = valControl.GetType().InvokeMember(GetFormControlValueName(fi), BindingFlags.GetProperty, null, valControl, null);
          // A text box yields a string, so int fields go through Convert.ToInt32; non-numeric text
          // throws and is logged.
          if(fi.FieldType == typeof(int))
          {
            fi.SetValue(obj, Convert.ToInt32(val));
          }
          else
          {
            fi.SetValue(obj, val);
          }
          
        }
        catch (Exception ex)
        {
          Log.ExcSave(ex);
        }
      }
    }

    public static void SetDataToForm(object obj, Form form)
    {
      var fields = obj.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
      foreach (var fi in fields)
      {
        if (fi.Name.Length > 1 && fi.Name[0] == '_' && fi.Name[1] == '_')
        {
          continue;
        }
        try
        {
          var fiF = form.GetType().GetField(GetFormControlName(fi), BindingFlags.NonPublic | BindingFlags.Instance);
          var valControl = fiF.GetValue(form);
          var val = fi.GetValue(obj);

          // Int values are turned into strings because the Text property of the target control
          // takes a string.
          if(val is int)
          {
            valControl.GetType().InvokeMember(GetFormControlValueName(fi), BindingFlags.SetProperty, null, valControl, new object[] { val.ToString() });
          }
          else
          {
            valControl.GetType().InvokeMember(GetFormControlValueName(fi), BindingFlags.SetProperty, null, valControl, new object[] { val });
          }

        }
        catch (Exception ex)
        {
          Log.ExcSave(ex);
        }
      }
    }
  }

}
