/*
 * Feeds channel samples into an AverageData and passes each result it raises through its Done
 * event to one of two callbacks. The plot callback receives the channel's key name, and the store
 * callback receives the channel number and a running output index. InputCount counts accepted
 * samples and OutputCount counts results raised. IsCalled tells whether a result arrived since the
 * last Add.
 */
namespace MELTAVO
{
    class ChannelAveraging
    {
        public delegate void PlotCallback(
                        string  key ,
                        IStandardData data);

        public delegate void StoreCallback(
                        byte    channel_number ,
                        uint    index ,
                        IExtendData data);

        private ChannelConfig _config;
        private AverageData _data;
        private PlotCallback _plot;
        private StoreCallback _store;

        public uint InputCount { get; private set; }
        public uint OutputCount { get; private set; }
        /// <summary>
        /// Add clears this, and _data_Done sets it again.
        /// </summary>
        public bool IsCalled { get; private set; }

        public ChannelAveraging(
            ChannelConfig  config ,
            int  averaging ,
            PlotCallback callback)
        {
            _config = config;
            _data = new AverageData(averaging);
            _plot = callback;
            // The store constructor does not set this itself, but Initialize clears it in both
            // cases.
            IsCalled = false;

            _data.Done += new AverageData.DoneEventHandler(_data_Done);

            Initialize();
        }

        public ChannelAveraging(
            ChannelConfig  config ,
            int  averaging ,
            StoreCallback callback)
        {
            _config = config;
            _data = new AverageData(averaging);
            _store = callback;

            _data.Done += new AverageData.DoneEventHandler(_data_Done);

            Initialize();
        }

        /// <summary>
        /// Each callback receives the event arguments as its data. The store index is OutputCount
        /// before it is incremented, so the first result is stored at 0.
        /// </summary>
        private void _data_Done(object sender, AverageData.DoneEventArgs e)
        {
            if (_plot != null)
                _plot(_config.KeyName , e);
            if (_store != null)
                _store(_config.ChannelNumber , OutputCount , e);

            OutputCount += 1;
            IsCalled = true;
        }

        /// <summary>
        /// Resets AverageData and all three counters. Later results are then stored from index 0
        /// again.
        /// </summary>
        public void Initialize()
        {
            _data.Initialize();
            InputCount = 0;
            OutputCount = 0;
            IsCalled = false;
        }

        /// <summary>
        /// A sample counts only when AverageData accepts it. The very first accepted sample after
        /// Initialize also calls GenerateDone. For example, the first accepted Add fires it and
        /// leaves InputCount at 1, while the next accepted Add only raises InputCount to 2.
        /// </summary>
        public void Add(IChannelData data)
        {
            IsCalled = false;
            if (_data.Add(data)) {
                if (InputCount == 0) {
                    _data.GenerateDone();
                }

                InputCount += 1;
            }
        }
    }
}
