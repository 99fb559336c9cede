using CarManagerV3.Forms;
using CarManagerV3.Manager;
using CarManagerV3.Util;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CarManagerV3
{
  public partial class MainForm : Form
  {
    private const string FileFilter = "Car files (*.csv)|*.csv|All files (*.*)|*.*";

    // The file whose cars are listed; empty until one is opened.
    private string filePath = "";

    public MainForm(string? startupPath)
    {
      InitializeComponent();

      if (string.IsNullOrEmpty(Properties.Settings.Default.DataLocation))
      {
        Properties.Settings.Default.DataLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CarManagerV3");
      }

      if (startupPath != null)
      {
        OpenFile(startupPath);
      }
    }

    /// <summary>
    /// Makes the file the open one and lists its cars. A declined migration keeps the previous
    /// file open; ReadCars has already told the user.
    /// </summary>
    internal void OpenFile(string path)
    {
      StateManager.setFilePath(path);
      try
      {
        StateManager.Cars = SafeManager.ReadCars(path);
      }
      catch (LegacyException)
      {
        StateManager.setFilePath(filePath);
        return;
      }

      filePath = path;
      SafeManager.AddRecentPath(path);
      Text = "Car Manager 3 - " + Path.GetFileName(path);
      RefreshList();
    }

    private void RefreshList()
    {
      lstCars.Items.Clear();
      lstCars.Items.AddRange(StateManager.Cars.OrderBy(c => c.Order).ToArray());
    }

    /// <summary>
    /// The details window writes into the car as it is edited, so the file is read again
    /// afterwards, whether the changes were saved or not.
    /// </summary>
    private void ShowDetails(Car car)
    {
      new CarDetailsForm(car).ShowDialog(this);
      StateManager.Cars = SafeManager.ReadCars(filePath);
      RefreshList();
    }

    private void btnAddCar_Click(object sender, EventArgs e)
    {
      ShowDetails(new Car("0", "Make", "Model", DateTime.Now.Year, "Color", 0, 0));
    }

    private void lstCars_DoubleClick(object sender, EventArgs e)
    {
      if (lstCars.SelectedItem is Car car)
      {
        ShowDetails(car);
      }
    }

    private void lstCars_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter && lstCars.SelectedItem is Car car)
      {
        e.Handled = true;
        ShowDetails(car);
      }
    }

    private void newToolStripMenuItem_Click(object sender, EventArgs e)
    {
      using (var dialog = new SaveFileDialog { Filter = FileFilter, InitialDirectory = SafeManager.getRecentFolder() })
      {
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
          SafeManager.initializeFileAndFolders(dialog.FileName);
          OpenFile(dialog.FileName);
        }
      }
    }

    private void openToolStripMenuItem_Click(object sender, EventArgs e)
    {
      using (var dialog = new OpenFileDialog { Filter = FileFilter, InitialDirectory = SafeManager.getRecentFolder() })
      {
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
          OpenFile(dialog.FileName);
        }
      }
    }

    private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
    {
      recentToolStripMenuItem.DropDownItems.Clear();
      foreach (string path in SafeManager.GetRecentPaths())
      {
        recentToolStripMenuItem.DropDownItems.Add(path, null, (s, a) => OpenFile(path));
      }
    }

    private void clearRecentToolStripMenuItem_Click(object sender, EventArgs e)
    {
      SafeManager.ClearRecentPaths();
    }

    private async void MainForm_Load(object sender, EventArgs e)
    {
      await CarCompletions.UpdateCarCompletionDataAsync();

      // The update server may be unreachable; the window stays usable without it.
      try
      {
        if (Updater.IsUpdateAvailable())
        {
          new UpdatePromptForm(Updater.GetCurrentVersion(true), Updater.GetLatestVersion()).ShowDialog(this);
        }
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Update check failed: " + ex.Message);
      }
    }
  }
}
