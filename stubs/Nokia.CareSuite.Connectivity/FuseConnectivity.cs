// Stand-in for Nokia.CareSuite.Connectivity.FuseConnectivity: loads the stand-in Fuse and watches
// the "USB cable" (the stand-in phone of STUB_PHONE), telling the connectivities built on it when
// a phone arrives or leaves, and leaves and arrives again when it restarts into another mode.
using System;
using System.Threading;
using FuseLib;
using Stubs;

namespace Nokia.CareSuite.Connectivity
{
    public sealed class FuseConnectivity : IDisposable
    {
        private const int WatchPeriod = 200;

        private readonly object sync = new object();
        private Timer watcher;
        private StubPhone attached;

        internal event EventHandler<PhoneEventArgs> PhoneArrived;

        internal event EventHandler<PhoneEventArgs> PhoneLeft;

        /// <summary>The phone Fuse has seen on the cable, or null.</summary>
        internal StubPhone AttachedPhone
        {
            get { lock (sync) { return attached; } }
        }

        /// <summary>Loads Fuse and starts watching for phones.</summary>
        public void LoadFuse()
        {
            lock (sync)
            {
                if (watcher != null)
                {
                    return;
                }

                IFuseLoader loader = new FuseLoaderClass();
                Diagnostics.Tracer<FuseConnectivity>.WriteInformation("Fuse {0} loaded", loader.FuseVersion);
                watcher = new Timer(state => Watch(), null, WatchPeriod, WatchPeriod);
                StubPhone.Reenumerated += PhoneReenumerated;
            }
        }

        public void Dispose()
        {
            StubPhone.Reenumerated -= PhoneReenumerated;
            lock (sync)
            {
                if (watcher != null)
                {
                    watcher.Dispose();
                    watcher = null;
                }
            }

            Change(null, false);
        }

        private void Watch()
        {
            Change(StubPhone.Current, true);
        }

        private void PhoneReenumerated(object sender, EventArgs e)
        {
            var phone = (StubPhone)sender;
            lock (sync)
            {
                if (watcher == null || !ReferenceEquals(phone, attached))
                {
                    return;
                }
            }

            PhoneLeft?.Invoke(this, new PhoneEventArgs(phone));
            PhoneArrived?.Invoke(this, new PhoneEventArgs(phone));
        }

        private void Change(StubPhone phone, bool watching)
        {
            StubPhone left;
            lock (sync)
            {
                if ((watching && watcher == null) || ReferenceEquals(phone, attached))
                {
                    return;
                }

                left = attached;
                attached = phone;
            }

            if (left != null)
            {
                PhoneLeft?.Invoke(this, new PhoneEventArgs(left));
            }

            if (phone != null)
            {
                PhoneArrived?.Invoke(this, new PhoneEventArgs(phone));
            }
        }
    }

    internal sealed class PhoneEventArgs : EventArgs
    {
        public PhoneEventArgs(StubPhone phone)
        {
            Phone = phone;
        }

        public StubPhone Phone { get; private set; }
    }
}
