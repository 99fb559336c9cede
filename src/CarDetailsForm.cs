/*
 * Edits a Car in place: every field handler writes straight into `car` through SafeUpdate.
 * SafeUpdate shows an ArgumentException's message and resets the control to the car's current
 * value. For text fields, ValueOrFormer keeps the old value when the box is blank, and the Leave
 * handlers copy that kept value back into the box. An Id of "0" marks an unsaved car, which Save
 * creates and Delete simply discards. Otherwise Save updates the car and Delete removes it through
 * StateManager.
 */
using CarManagerV3.Util;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CarManagerV3
{
  public partial class CarDetailsForm : Form
  {
    public Car car;

    public CarDetailsForm(Car car)
    {
      InitializeComponent();
      // Must be assigned before the controls are filled, because setting them raises the change
      // handlers, which read and write `car`.
      this.car = car;
      tbxMake.Text = car.Make;
      tbxModel.Text = car.Model;
      // NumericUpDown throws if the value is outside its range: 0 to 3000 for the year, and 0 to
      // 999999 for mileage and price.
      nudYear.Value = car.Year;
      tbxColor.Text = car.Color;
      nudMileage.Value = car.Mileage;
      nudPrice.Value = car.Price;
      tbxAge.Text = car.AgeString;

      // Load the image.
      pbxCarImage.Image = ImageManager.GetImage(car);

      if (car.Id == "0")
      {
        lblID.Text = "New Car";
      }
      else
      {
        lblID.Text = "ID: " + car.Id;
      }

      // Update the autocomplete entries.
      SetAutoCompleteForMake();
      // Runs after tbxMake.Text is set, because the model suggestions are looked up for the
      // current make.
      SetAutoCompleteForModel();

      SetAutoCompleteForColor();
    }

    private void SetAutoCompleteForMake()
    {
      // Load the make autocomplete entries.
      var brands = CarCompletions.GetCarBrands();


      AutoCompleteStringCollection toInsert = new AutoCompleteStringCollection();
      toInsert.AddRange(brands.ToArray());

      tbxMake.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      tbxMake.AutoCompleteSource = AutoCompleteSource.CustomSource;
      tbxMake.AutoCompleteCustomSource = toInsert;
    }

    private void SetAutoCompleteForModel()
    {
      // Load the model autocomplete entries.
      var models = CarCompletions.GetCarModels(tbxMake.Text);
      AutoCompleteStringCollection toInsert = new AutoCompleteStringCollection();
      toInsert.AddRange(models.ToArray());

      tbxModel.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      tbxModel.AutoCompleteSource = AutoCompleteSource.CustomSource;
      tbxModel.AutoCompleteCustomSource = toInsert;
    }

    private void SetAutoCompleteForColor()
    {
      // Load the color autocomplete entries.
      var colors = CarCompletions.CommonColors;
      AutoCompleteStringCollection toInsert = new AutoCompleteStringCollection();
      toInsert.AddRange(colors.ToArray());

      tbxColor.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      tbxColor.AutoCompleteSource = AutoCompleteSource.CustomSource;
      tbxColor.AutoCompleteCustomSource = toInsert;
    }

    /// <summary>
    /// Only ArgumentException and its subclasses are caught; any other exception propagates. The
    /// revert sets the control, which raises its change event again and repeats the update with the
    /// car's own value.
    /// </summary>
    private void SafeUpdate(Action updateAction, Action revertAction)
    {
      try
      {
        updateAction();
      }
      catch (ArgumentException ex)
      {
        MessageBox.Show(ex.Message, "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Error);
        revertAction();
      }
    }

    /// <summary>
    /// Only strings are checked: blank or whitespace returns oldValue, so "  " with old "Red" gives
    /// "Red". Any other type, such as the decimal from nudYear, always returns newValue.
    /// </summary>
    private T ValueOrFormer<T>(T newValue, T oldValue) 
    {
      if (newValue is string)
      {
        if (string.IsNullOrWhiteSpace((string)(object)newValue))
        {
          return oldValue;
        }
      }
      return newValue;

    }

    private void tbxMake_TextChanged(object sender, EventArgs e)
    {
      SafeUpdate(() => { car.Make = ValueOrFormer(tbxMake.Text, car.Make); }, () => { tbxMake.Text = car.Make; });
      // Rebuilds the model suggestions on every make keystroke, so they follow the make being
      // typed.
      SetAutoCompleteForModel();
    }

    private void tbxModel_TextChanged(object sender, EventArgs e)
    {
      SafeUpdate(() => { car.Model = ValueOrFormer(tbxModel.Text, car.Model); }, () => { tbxModel.Text = car.Model; });
    }

    private void nudYear_ValueChanged(object sender, EventArgs e)
    {
      // The age is refreshed only after the year is stored, so a rejected year leaves the old age
      // shown.
      SafeUpdate(() => { car.Year = (int)ValueOrFormer(nudYear.Value, car.Year); tbxAge.Text = car.AgeString; }, () => { nudYear.Value = car.Year; });
    }

    private void tbxColor_TextChanged(object sender, EventArgs e)
    {
      SafeUpdate(() => { car.Color = ValueOrFormer(tbxColor.Text, car.Color); }, () => { tbxColor.Text = car.Color; });
    }

    private void nudMileage_ValueChanged(object sender, EventArgs e)
    {
      SafeUpdate(() => { car.Mileage = (int)nudMileage.Value; }, () => { nudMileage.Value = car.Mileage; });
    }

    private void nudPrice_ValueChanged(object sender, EventArgs e)
    {
      SafeUpdate(() => { car.Price = nudPrice.Value; }, () => { nudPrice.Value = car.Price; });
    }

    /// <summary>
    /// Both buttons stay disabled while the background save runs, so no second save or delete can
    /// start.
    /// </summary>
    private async void btnSave_Click(object sender, EventArgs e)
    {
      // Disable the buttons
      btnSave.Enabled = false;
      btnDelete.Enabled = false;

      var pleaseWait = new PleaseWait("Saving your changes...");
      pleaseWait.Show();

      await Task.Run(() =>
      {
        if (car.Id == "0")
        {

          // Reassigning `car` to the created object means the Id printed afterwards is the new
          // one, not "0".
          car = StateManager.CreateCar(
            car.Make,
            car.Model,
            car.Year,
            car.Color,
            car.Mileage,
            car.Price
            );
        }
        else
        {
          StateManager.UpdateCar(car);
        }
        Console.WriteLine("Saved car: " + car.Id);
      });

      Console.WriteLine("Car saved. " + car.Id);

      // Enable the buttons
      btnSave.Enabled = true;
      btnDelete.Enabled = true;
      // The dialog closes only after the save task has finished.
      Close();
      pleaseWait.Close();
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      if (car.Id == "0")
      {
        // An unsaved car has nothing stored, so it is discarded without asking.
        Close();
        return;
      }
      if (MessageBox.Show("Are you sure you want to delete this car?", "Delete Car", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
      {
        Console.WriteLine("Deleting car: " + car.Id);
        StateManager.RemoveCar(car);
        Close();
      }
    }


    /// <summary>
    /// Returning true marks the key as handled before the focused control sees it, so Delete is
    /// not taken while a text box or number box has focus, where it deletes text.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Satisfy Ctrl+S.
      if (keyData == (Keys.Control | Keys.S))
      {
        // PerformClick raises Click only when the button can be selected, so Ctrl+S is ignored
        // while a save has btnSave disabled.
        btnSave.PerformClick();
        return true;
      }
      // Satisfy Escape.
      else if (keyData == Keys.Escape)
      {
        // Closes without saving, but edits already written into `car` remain on that object.
        Close();
        return true;
      }
      // Satisfy Delete.
      else if (keyData == Keys.Delete && !(ActiveControl is TextBoxBase || ActiveControl is UpDownBase))
      {
        btnDelete.PerformClick();
        return true;
      }

      return base.ProcessCmdKey(ref msg, keyData);
    }

    private void tbxMake_Leave(object sender, EventArgs e)
    {
      // TextChanged kept the car's old value when the box was cleared, so this puts that value
      // back into the empty box.
      tbxMake.Text = ValueOrFormer(tbxMake.Text, car.Make);
    }

    private void tbxModel_Leave(object sender, EventArgs e)
    {
      tbxModel.Text = ValueOrFormer(tbxModel.Text, car.Model);
    }

    private void tbxColor_Leave(object sender, EventArgs e)
    {
      tbxColor.Text = ValueOrFormer(tbxColor.Text, car.Color);
    }
  }
}
