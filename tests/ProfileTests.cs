using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Fenrodex.Peldavia;
using Xunit;

namespace Peldavia.Tests
{
    public class ProfileTests
    {
        [Fact]
        public void DraggingAProfilePointUnlocksTheDeviceAndWritesThePoint()
        {
            using (App app = new App())
            {
                ACModbus modbus = app.Connect();
                modbus.setParameter(0, 0);
                app.Poll(2);
                app.Find<TabControl>("tabControl1").SelectedIndex = 1;
                weatherCompensationProfile profile = app.Find<weatherCompensationProfile>("weatherCompGraph");
                App.Pump(200);
                Assert.Equal(new[] { modbus.holdingRegisters[30], modbus.holdingRegisters[31], modbus.holdingRegisters[32], modbus.holdingRegisters[33] }, App.Field<ushort[]>(profile, "profile"));
                Assert.NotNull(App.Field<PointF?>(profile, "live"));

                ushort before = modbus.holdingRegisters[31];
                PointF point = (PointF)typeof(weatherCompensationProfile).GetMethod("profilePoint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(profile, new object[] { 1 });
                App.Raise(profile, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, (int)point.X, (int)point.Y, 0));
                App.Raise(profile, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, (int)point.X - 40, (int)point.Y - 60, 0));
                App.Raise(profile, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, (int)point.X - 40, (int)point.Y - 60, 0));
                ushort edited = App.Field<ushort[]>(profile, "profile")[1];
                Assert.NotEqual(before, edited);
                Assert.True((edited >> 8) > (before >> 8));
                Assert.True(profile.requestUnlock);

                app.Poll(1);
                Assert.Equal(before, modbus.holdingRegisters[31]);
                app.Poll(3);
                Assert.Equal(12345, modbus.holdingRegisters[0]);
                Assert.Equal(edited, modbus.holdingRegisters[31]);
                Assert.Equal((edited & 0xFF) + " , " + (edited >> 8), ((DataGridView)modbus.Controls.Find("parameterGrid", true)[0])["paraValue", 31].Value);

                modbus.setParameter(31, before);
                app.Poll(1);
            }
        }
    }
}
