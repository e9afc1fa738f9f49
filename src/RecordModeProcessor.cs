/*
 * Runs a lecture-recording session. It captures microphone audio through BASS and passes it to a
 * LAME MP3 encoder, whose output goes to the current page, while a live waveform and spectrum are
 * drawn. During recording it also turns ink-panel activity into packets and timeline actions, each
 * stamped with the MP3 frame number read from the recording channel's position: pen strokes,
 * shapes, lines, pop blinkers, resource placements, media controls, scrolling and pointer-stick
 * use. StartRecording wires the channel, gain, renderer and encoder before any sample flows.
 * StopRecording tears them down, splices the recorded part into the page and rebuilds the action
 * list. LoadOuterMP3 reuses the same encoder to convert an existing MP3 file synchronously.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Ink;
using Un4seen.Bass;
using Un4seen.Bass.Misc;


namespace ixtalio
{
    /// <summary>
    /// Holds no controls of its own and reaches the form through the forwarding properties. The
    /// audio fields live from StartRecording to StopRecording, while the stroke-group fields carry
    /// over between recordings.
    /// </summary>
    public class RecordModeProcessor
    {
        /// <summary>
        /// Set once in the constructor. Every control, page and tool accessor below reads through
        /// it, so it must not be null.
        /// </summary>
        private MainForm                 m_mfMainForm                 = null;
        /// <summary>
        /// Exists only between WaveFormRenderStart and WaveFormRenderStop. Both the recording
        /// callback and the UI-thread redraw treat null as "not recording" and skip drawing.
        /// </summary>
        private WaveForm                 m_wfWaveFormDrawer           = null;
        /// <summary>
        /// Created once in the constructor and kept for the object's lifetime. StopRecording clears
        /// its peaks so the next session starts from an empty display.
        /// </summary>
        private Visuals                  m_vsSpectrumDrawer           = null;
        /// <summary>
        /// A single encoder serves both live recording and LoadOuterMP3. Its ChannelHandle is
        /// switched to whichever channel is being encoded just before Start is called.
        /// </summary>
        private EncoderLAME              m_lameMP3Encoder             = null;
        /// <summary>
        /// Created in StartRecording and disposed and nulled in StopRecording. SetRecordVolume
        /// checks for null, so trackbar changes outside a recording are ignored.
        /// </summary>
        private DSP_Gain                 m_dspgainRecordGain          = null;
        /// <summary>
        /// BASS recording handle. It is 0 when no channel is open, and FreeAudio resets it to 0.
        /// The frame-number, spectrum and waveform code all read the channel's state from this
        /// value.
        /// </summary>
        private int                      m_channelRecord              = 0;
        /// <summary>
        /// Scratch buffer shared by EncodeCallBack and ConvertCallBack and overwritten on every
        /// call. Only the first p_nLength bytes of a call are meaningful to the page writer.
        /// </summary>
        private byte[]                   m_arrayEncodeBuffer          = null;
        /// <summary>
        /// Stroke group that receives stylus points. It is replaced whenever a pen-down arrives
        /// with a group number different from m_nPrevStrokesGroupNo.
        /// </summary>
        private DrawStrokes              m_dsCurrentDrawStrokes       = null;
        /// <summary>
        /// Group-create action of the latest stroke group. Each finished stroke moves its
        /// EndFrameNo forward.
        /// </summary>
        private ActionItem               m_aiCurrentActionItem        = null;
        /// <summary>
        /// Group number of the last pen-down that started a group. It starts at -1, and ProcessKey
        /// sets it to Int32.MaxValue on any key, so the next pen-down normally opens a fresh group.
        /// </summary>
        private int                      m_nPrevStrokesGroupNo        = -1;
        //  비트스트림의 콜백 메소드 및 대리자
        private Un4seen.Bass.RECORDPROC                 m_rpRecordProc      = null;
        /// <summary>
        /// Receives MP3 output while the microphone is being recorded. m_epConvertProc below
        /// receives output instead while LoadOuterMP3 converts a file.
        /// </summary>
        private Un4seen.Bass.AddOn.Enc.ENCODEPROC       m_epEncodeProc      = null;
        private Un4seen.Bass.AddOn.Enc.ENCODEPROC       m_epConvertProc     = null;
        /// <summary>
        /// Posted with BeginInvoke from the recording callback so that all drawing happens on the
        /// form's UI thread.
        /// </summary>
        private INVOKERECORDPROC                        m_irpInvokeRecordProc = null;


        /// <summary>
        /// Prepares the shared objects, opens the default recording device and fixes the encoder
        /// settings. No channel is opened here; that waits for StartRecording.
        /// </summary>
        public RecordModeProcessor(MainForm p_mfMainForm)
        {
            m_mfMainForm                    = p_mfMainForm;
            m_vsSpectrumDrawer              = new Visuals();
            m_lameMP3Encoder                = new EncoderLAME( 0 );
            m_arrayEncodeBuffer             = new Byte[ 8192 ];
            // The callbacks are built once and kept in fields so the delegates stay referenced
            // while native BASS code holds pointers to them. A delegate created inline at the call
            // site could be garbage-collected while BASS still calls it.
            m_rpRecordProc                  = new Un4seen.Bass.RECORDPROC( RecordCallBack );
            m_epEncodeProc                  = new Un4seen.Bass.AddOn.Enc.ENCODEPROC( EncodeCallBack );
            m_epConvertProc                 = new Un4seen.Bass.AddOn.Enc.ENCODEPROC( ConvertCallBack );
            m_irpInvokeRecordProc           = new INVOKERECORDPROC( InvokeRecordCallBack );
            //  예외 처리
            if( !Bass.BASS_RecordInit( -1 ) ) {
                MessageBox.Show( "녹음 장치를 활성화 할 수 없습니다. 종료합니다." );
                m_mfMainForm.Visible   = false;
                m_mfMainForm.Close();
                Application.Exit();
            }
            //  LAME 파라메터 초기설정
            m_lameMP3Encoder.InputFile                                      = null;             //    WAV 포맷 파일    : See Also (BaseEncoder.InputFile)
            // With no input or output file, the encoder takes audio from the BASS channel set in
            // ChannelHandle and hands MP3 bytes to the ENCODEPROC passed to Start, as
            // StartRecording and LoadOuterMP3 do.
            m_lameMP3Encoder.OutputFile                                     = null;             //    MP3 포맷 파일    : See Also (BaseEncoder.OutupFile)
            // Constant 32 kbps: VBR is switched off and CBR enforced a few lines below.
            m_lameMP3Encoder.LAME_Bitrate                                   = 32;               //    비트율           : See Also (EncoderLAME.LAME_Bitrate)
            m_lameMP3Encoder.LAME_Mode                                      = (EncoderLAME.LAMEMode) 4;                     // 스트림 모드
            // GetCurrentMP3FrameNoInRecordMode counts one frame as 36 ms. That matches an MPEG-1
            // Layer III frame of 1152 samples at this 32000 Hz output rate: 1152 / 32000 = 0.036
            // s.
            m_lameMP3Encoder.LAME_TargetSampleRate                          = 32000;            //   출력 샘플 주기    : 32000
            m_lameMP3Encoder.LAME_Quality                                   = (EncoderLAME.LAMEQuality) 12;  //재생 품질
            m_lameMP3Encoder.LAME_Copyright                                 = false;            //   저작권 정보       : 설정하지 않음
            m_lameMP3Encoder.LAME_UseVBR                                    = false;            //   VBR 사용 여부     : 설정하지 않음
            m_lameMP3Encoder.LAME_EnforceCBR                                = true;             //   CBR 사용          : 항상 사용
            // With the trackbar at 0, the first SetRecordVolume in StartRecording gives a gain of
            // 0 / 10 = 0 dBV.
            m_mfMainForm.RecordVolumeTrackBar.Value                          =0;     //볼륨 트랙바 초기화
        }

        /// <summary>
        /// Frees the recording channel first, then stops BASS output and releases the recording
        /// device that the constructor opened with BASS_RecordInit.
        /// </summary>
        public void Dispose()
        {
            FreeAudio( );
            Bass.BASS_Stop();
            Bass.BASS_RecordFree();
        }
        /// <summary>
        /// Only drops any open recording channel; the recording device stays initialised for the
        /// next StartRecording.
        /// </summary>
        public void Init()
        {
            FreeAudio();
        }

        /// <summary>
        /// These read-only properties forward to the main form on every access, so they follow
        /// whichever tab, page and ink panel is current at the moment of the call.
        /// </summary>
        public HScrollBar          TimeLineHScrollBar            {
            get { return m_mfMainForm.TimeLineHScrollBar; }
        }
        public ScrollTabPage       CurrentScrollTabPage          {
            get { return m_mfMainForm.CurrentScrollTabPage; }
        }
        public PageItem            CurrentPageItem               {
            get { return m_mfMainForm.CurrentPageItem; }
        }
        public InkPanel            CurrentInkPanel               {
            get { return m_mfMainForm.CurrentInkPanel; }
        }
        public DrawManager         DrawManager               {
            get { return m_mfMainForm.DrawManager; }
        }
        public ToolBox             ToolBox                       {
            get { return m_mfMainForm.ToolBox; }
        }
        public ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup ActionModifyToolHeaderGroup    {
            get { return m_mfMainForm.ActionModifyToolHeaderGroup; }
        }
        public DataGridView        ActionListDataGridView        {
            get { return m_mfMainForm.ActionListDataGridView; }
        }
        public DataGridView        ResourceListDataGridView      {
            get { return m_mfMainForm.ResourceListDataGridView; }
        }
        public PictureBox          PointerStickPictureBox        {
            get { return m_mfMainForm.PointerStickPictureBox; }
        }
        public PictureBox          WaveFormPictureBox            {
            get { return m_mfMainForm.WaveFormPictureBox; }
        }
        public PictureBox          SpectrumPictureBox            {
            get { return m_mfMainForm.SpectrumPictureBox; }
        }
        public EConTech.Windows.MACUI.MACTrackBar RecordVolumeTrackBar        {
            get { return m_mfMainForm.RecordVolumeTrackBar; }
        }

        /// <summary>
        /// Order matters here. The channel is created paused, then the gain DSP, waveform renderer
        /// and encoder are attached to it, and only then does BASS_ChannelPlay let audio flow, so
        /// no early samples bypass gain or encoder. Afterwards the action list is cleared, the form
        /// is flagged as updated, and the tool is reset to the default pen with the ink panel UI
        /// matching it.
        /// </summary>
        public void StartRecording()
        {
            //  녹음 시작
            m_channelRecord = Bass.BASS_RecordStart( 44100, 2, BASSFlag.BASS_RECORD_PAUSE, m_rpRecordProc, new IntPtr( 0 ));
            // 44100 Hz stereo with BASS_RECORD_PAUSE: the channel does not deliver data until
            // BASS_ChannelPlay further down. Priority 0 is passed to the gain DSP attached to this
            // handle.
            m_dspgainRecordGain =   new DSP_Gain( m_channelRecord, 0 );
            //  녹음 볼륨 조절
            SetRecordVolume();
            //  웨이브폼 렌더링 시작
            WaveFormRenderStart();
            //  엔코딩 시작
            CurrentPageItem.StartEncoding();
            // The page starts its encoding target before the encoder starts, so the first
            // EncodeCallBack already has somewhere to write. The encoder then reads from the new
            // recording handle.
            m_lameMP3Encoder.ChannelHandle      = m_channelRecord;
            m_lameMP3Encoder.Start( m_epEncodeProc , new IntPtr( 0 ), false );
            //  스피커 출력 - 녹음하는 음성을 듣기 위한 것이다. 따라서 스피커 출력을 녹음시 채취할 필요가 없다면 이 기능을 제외시킨다.
            Bass.BASS_ChannelPlay( m_channelRecord, false );
            //  수강기록 리스트뷰 클리어
            ActionListDataGridView.Rows.Clear();
            //  수정됨 속성 설정
            m_mfMainForm.Updated = true;
            //  펜 툴로 바꾼다.
            ToolBox.SetDefaultPen();
            //  모드 전환 관련 처리
            ChangeToolPropertyUIStateInRecordMode();
        }



        /// <summary>
        /// p_u32InsertPointFrameNo is the frame where the new audio is spliced into the page. The
        /// encoder is stopped first so no further callbacks write after the page has stopped
        /// encoding. Audio resources are then freed before the page inserts, saves and reports its
        /// new total frame count.
        /// </summary>
        public void StopRecording( uint p_u32InsertPointFrameNo )
        {
            //  엔코딩 중지
            m_lameMP3Encoder.Stop();
            //  웨이브폼 렌더링 중지
            WaveFormRenderStop();
            //  엔코딩 중지
            CurrentPageItem.StopEncoding();
            //  디에스피 -> 녹음볼륨 해제
            m_dspgainRecordGain.Dispose();
            // Nulled after disposal so a later SetRecordVolume call, for example from a trackbar
            // change, skips the disposed DSP.
            m_dspgainRecordGain     = null;
            //  다른 자원 해제
            FreeAudio();
            //  스펙트럼 클리어
            m_vsSpectrumDrawer.ClearPeaks();
            // The channel was already stopped and freed by FreeAudio, so DrawSpectrum disposes the
            // old image and, with the channel no longer active, sets no new one, leaving the box
            // empty.
            DrawSpectrum();
            //  녹음결과파일 삽입
            CurrentPageItem.InsertRecordedPart( p_u32InsertPointFrameNo );
            //  페이지 저장
            CurrentPageItem.SavePage();
            //  타임라인 갱신
            m_mfMainForm.SetTimeLineRange( CurrentPageItem.TotalFrames );
            //  행동 리스트 클리어
            ActionListDataGridView.Rows.Clear();
            // The list is rebuilt from the page's own actions after InsertRecordedPart, so it
            // shows the page's combined action list rather than only what this session added.
            for( int _nIndex = 0; _nIndex < CurrentPageItem.GetActionCount(); _nIndex++ ) {
                AddActionRow( CurrentPageItem.GetAction( _nIndex ) );
            }
            // Adding rows to a DataGridView can leave a row selected; clearing it leaves no row
            // highlighted after the rebuild.
            ActionListDataGridView.ClearSelection();
        }


        //  오디오 스트림, 데이터 버퍼(GCHANDLE) 등을 자원 해제시킨다.
        public void FreeAudio()
        {
            // Stops and frees whatever handle is stored, then sets it to 0. StopRecording, Init
            // and Dispose all call this, so it also runs when no recording is open.
            Bass.BASS_ChannelStop( m_channelRecord );
            Bass.BASS_StreamFree( m_channelRecord );
            m_channelRecord     = 0;
        }

        // 녹음 데이터 처리 콜백 메소드
        //  웨이브폼을 구성하는 처리를 콜백으로 등록한다.
        public bool RecordCallBack( int p_channelRecord, IntPtr p_ptrBuffer, int p_nLength, IntPtr p_ptrUser )
        {
            //  웨이브폼 렌더링
            WaveForm _wfWaveFormDrawer = m_wfWaveFormDrawer;
            // Runs on the BASS recording thread. The renderer is read once into a local so that
            // WaveFormRenderStop nulling the field on the UI thread between the check and the call
            // cannot cause a null dereference.
            if( _wfWaveFormDrawer != null ) {
                // The renderer consumes p_nLength bytes of raw samples, which advances
                // FramesRendered used by DrawRecordModeWaveForm.
                _wfWaveFormDrawer.RenderRecording(p_ptrBuffer, p_nLength);
                // BeginInvoke queues the redraw without blocking the audio thread; drawing on this
                // thread would touch WinForms controls from outside their owning thread.
                m_mfMainForm.BeginInvoke( m_irpInvokeRecordProc );
            }
            // Returning true tells BASS to keep recording; false would end the recording channel.
            return true;
        }

        //  MP3 엔코딩이 될 때마다 호출되는 콜백 함수. 엔코딩 데이터는 바로 비트스트림에 작성된다.
        //  p_nEncoderHandle	=	Encoder Handle
        //  p_channelRecord		=	Recording Channel Handle
        //  p_ptrBuffer		=	Encode Buffer Pointer
        //  p_nLength		=   Byte Length of p_ptrBuffer
        //  p_ptrUser		=	기타 사용자 인자
        public void EncodeCallBack( Int32 p_nEncoderHandle, Int32 p_channelRecord, IntPtr p_ptrBuffer, Int32 p_nLength, IntPtr p_ptrUser )
        {
            // Copies the native MP3 bytes into the managed buffer before handing them to the page,
            // which takes a byte array and a length rather than a pointer.
            Marshal.Copy(p_ptrBuffer, m_arrayEncodeBuffer, 0, p_nLength);
            //  p_ptrBuffer가 unsafe 포인터이므로 매니지드 포인터인 Byte[]를 써준다.
            CurrentPageItem.WriteEncodedBuffer(m_arrayEncodeBuffer, p_nLength );
        }

        /// <summary>
        /// Same copy-and-write as EncodeCallBack, but registered by LoadOuterMP3 for converting a
        /// file. It runs on whatever thread pulls data from the decode stream.
        /// </summary>
        public void ConvertCallBack( Int32 p_nEncoderHandle, Int32 p_channelRecord, IntPtr p_ptrBuffer, Int32 p_nLength, IntPtr p_ptrUser )
        {
            Marshal.Copy(p_ptrBuffer, m_arrayEncodeBuffer, 0, p_nLength);
            //  p_ptrBuffer가 unsafe 포인터이므로 매니지드 포인터인 Byte[]를 써준다.
            CurrentPageItem.WriteEncodedBuffer(m_arrayEncodeBuffer, p_nLength );
        }

        /// <summary>
        /// Runs on the UI thread after each recording callback. The renderer is checked again
        /// because recording may have stopped between the BeginInvoke and this call, and
        /// WaveFormRenderStop would have nulled it.
        /// </summary>
        public void InvokeRecordCallBack()
        {
            //  웨이브폼 그리기
            if( m_wfWaveFormDrawer != null ) {
                DrawRecordModeWaveForm();
                DrawSpectrum();
            }
        }

        //  디스플레이 틱 마다 갱신되는 부분. 녹음 볼륨 트랙바의 값을 가져와 설정한다.
        public void SetRecordVolume()
        {
            // Trackbar values are tenths of a dBV, e.g. 35 becomes 3.5 dBV and -60 becomes -6.0
            // dBV. Outside a recording the DSP is null and nothing changes.
            if( m_dspgainRecordGain != null ) {
                m_dspgainRecordGain.Gain_dBV    = m_mfMainForm.RecordVolumeTrackBar.Value / 10f;
            }
        }


        //  웨이브폼 렌더링을 시작
        public void WaveFormRenderStart()
        {
            // A new renderer is created per recording, so FramesRendered starts again at 0 for
            // each session.
            m_wfWaveFormDrawer = new WaveForm();
            // 0.002 s per rendered frame, i.e. 500 waveform frames per second of audio.
            m_wfWaveFormDrawer.FrameResolution  = 0.002;    //  2밀리초에 한번씩 렌더링
            m_wfWaveFormDrawer.ColorBackground  = Color.Black;
            m_wfWaveFormDrawer.ColorLeft        = Color.FromArgb( 0xe4, 75, 243, 167 );
            m_wfWaveFormDrawer.DrawEnvelope     = false;
            m_wfWaveFormDrawer.DrawWaveForm     = WaveForm.WAVEFORMDRAWTYPE.Mono;
            // The window length in seconds comes from the picture box width, and the preroll is
            // one fifth of it. For example, if the width converts to 5000 ms, the window is 5 s
            // and the preroll 1 s.
            float   _fWindowSeconds            = ValueUtil.ConvertDisplayWidthToMilliseconds( m_mfMainForm.WaveFormPictureBox.Width ) / 1000.0f;
            float   _fPreroll                  = _fWindowSeconds / 5f;
            // The renderer is bound to m_channelRecord, so this must run after BASS_RecordStart
            // has set the handle, as StartRecording does.
            m_wfWaveFormDrawer.RenderStartRecording( m_channelRecord, _fWindowSeconds, _fPreroll );
        }

        //  웨이브폼 렌더링을 중지
        public void WaveFormRenderStop()
        {
            // Requires WaveFormRenderStart to have run first, since the renderer is dereferenced
            // without a null check. Nulling it afterwards stops both callbacks from drawing.
            m_wfWaveFormDrawer.RenderStop();
            m_wfWaveFormDrawer  = null;
        }


        /// <summary>
        /// Linear scan that matches rows by reference to the ResourceItem stored in each row's Tag.
        /// It returns null when no row carries that item.
        /// </summary>
        DataGridViewRow FindResourceRow( ResourceItem p_riResourceItem )
        {
            foreach( DataGridViewRow _row in ResourceListDataGridView.Rows ) {
                if( _row.Tag == p_riResourceItem ) {
                    return _row;
                }
            }
            return null;
        }




        //  수강기록 중 웨이브폼을 네모난 웨이브폼으로 그린다.
        public void DrawRecordModeWaveForm()
        {
            // Each redraw makes a new bitmap. The previous one is disposed before replacement so
            // GDI+ bitmaps do not pile up at redraw rate.
            if( m_mfMainForm.WaveFormPictureBox.BackgroundImage != null ) {
                m_mfMainForm.WaveFormPictureBox.BackgroundImage.Dispose();
                m_mfMainForm.WaveFormPictureBox.BackgroundImage = null;
            }

            int     _nDrawWidth         = m_mfMainForm.WaveFormPictureBox.Width;
            int     _nDrawHeight        = m_mfMainForm.WaveFormPictureBox.Height;
            // Number of waveform frames that fit across the picture box width.
            UInt32  _u32WindowFrames     = ValueUtil.ConvertDisplayWidthToWaveFormFrames( _nDrawWidth );
            UInt32  _u32FrameEnd        = 0;
            UInt32  _u32FrameStart      = 0;
            // The window always spans _u32WindowFrames frames and ends at the newest frame
            // rendered. Until that many frames exist, it is pinned to 0.._u32WindowFrames, so the
            // unsigned subtraction below can never go below zero. For example, with a width of 500
            // frames and 1200 rendered, the window is 700..1200. With 300 rendered, it is 0..500.
            if( m_wfWaveFormDrawer.FramesRendered > _u32WindowFrames ) {
                _u32FrameEnd    = (UInt32)m_wfWaveFormDrawer.FramesRendered;
            } else {
                _u32FrameEnd    = _u32WindowFrames;
            }
            // FrameEnd is never below _u32WindowFrames, so this unsigned subtraction cannot wrap
            // around.
            _u32FrameStart      = _u32FrameEnd - _u32WindowFrames;
            //  비트맵 생성
            Bitmap              _bitmap         = new Bitmap( _nDrawWidth, _nDrawHeight );
            // The grid, waveform and time text are composed onto this one bitmap, which then
            // replaces the picture box background in a single assignment.
            Graphics            _graphics       = Graphics.FromImage( _bitmap );
            _graphics.Clear( Color.Black );  //  도화지 백그라운드 칠하기
            //  가로선 그리기
            Pen     _pen                = new Pen( Color.FromArgb( 0xff, 24, 88, 56 ) );
            _pen.Width                  = 1;
            // Horizontal guides sit at fixed pixel rows 6, 20, 40 and 54, independent of the box
            // height.
            _graphics.DrawLine( _pen,  0,  20,  _nDrawWidth,  20 );
            _graphics.DrawLine( _pen,  0,  40,  _nDrawWidth,  40 );
            _graphics.DrawLine( _pen,  0,  6,  _nDrawWidth,  6 );
            _graphics.DrawLine( _pen,  0,  54,  _nDrawWidth,  54 );
            //  세로선 그리기
            Int32   _nLineX     = 0;
            // The x position is advanced before drawing, so the first vertical line is at 50, not
            // 0. The last line can land at or past the right edge, where drawing is clipped. For a
            // width of 120, lines go at 50, 100 and 150.
            while( _nLineX < _nDrawWidth ) {
                _nLineX    += 50;
                _graphics.DrawLine( _pen,  _nLineX,  0,  _nLineX,  60 );
            }
            _pen.Dispose();
            //  웨이브 폼 그리기
            Bitmap  _image  = m_wfWaveFormDrawer.CreateBitmap( _nDrawWidth, _nDrawHeight, (Int32)_u32FrameStart, (Int32)_u32FrameEnd, true );
            // The waveform's black background becomes transparent so the grid drawn underneath
            // shows through.
            _image.MakeTransparent( Color.Black );
            _graphics.DrawImage( _image, 0, 0 );
            _image.Dispose();
            //  시간값 그리기
            UInt32          _u32CurrentFrames       = ValueUtil.ConvertWaveFormFramesToMP3Frames( (UInt32)m_wfWaveFormDrawer.FramesRendered );     //  현재 프레임
            UInt32          _u32TotalFrams          = CurrentPageItem.TotalFrames;
            String          _strFrameMessage        = "TIME:" + ViewUtil.GetMinuteSecondFromMP3Frames( _u32CurrentFrames )
                                                    + "/" + ViewUtil.GetMinuteSecondFromMP3Frames( _u32TotalFrams )
                                                    + "  FRAMES:" + _u32CurrentFrames + "/" + _u32TotalFrams;

            SolidBrush      _brush                  = new SolidBrush( Color.White );   //  메시지 안쪽 색
            Pen             _path_pen               = new Pen( Color.BlueViolet );
            _path_pen.LineJoin          = LineJoin.Round;
            GraphicsPath    _path                   = new GraphicsPath();
            GraphicsPath    _pathOutline                  = null;
            _graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The text is added as a glyph path at (20, 40) rather than drawn as a string, so it
            // can be outlined below.
            _path.AddString( _strFrameMessage, new FontFamily("굴림체"), 1, 12f, new Point(20, 40), StringFormat.GenericTypographic );
            // The clone is taken before either Widen call because Widen replaces a path's figures
            // with the outline a pen would stroke.
            _pathOutline      = (GraphicsPath) _path.Clone();
            _path_pen.Width             = 5;
            // A 5-pixel pen makes a thick band around the glyph outlines, used as a halo.
            _pathOutline.Widen( _path_pen );    //  바깥 Path는 안쪽 폰트의 색만큼
            _path_pen.Width             = 1.2f;
            _path.Widen( _path_pen );
            _brush.Color                = Color.FromArgb( 224, Color.BlueViolet );
            // The halo band is filled first in BlueViolet at alpha 224, then the thin 1.2-pixel
            // band in white on top, so the text stays readable over the green waveform and grid.
            _graphics.FillPath( _brush, _pathOutline );
            _brush.Color                = Color.White;
            _graphics.FillPath( _brush, _path );
            _path.Dispose();
            _pathOutline.Dispose();
            _path_pen.Dispose();
            _brush.Dispose();
            //  그리기 끝
            _graphics.Dispose();
            //  픽쳐박스에 할당
            m_mfMainForm.WaveFormPictureBox.BackgroundImage       = _bitmap;
        }


        //  스펙트럼을 그린다.
        public void DrawSpectrum()
        {
            // Also called from StopRecording, after the channel has been freed.
            if( m_vsSpectrumDrawer == null ) {
                return;
            }
            if( m_mfMainForm.SpectrumPictureBox.BackgroundImage != null ) {
                m_mfMainForm.SpectrumPictureBox.BackgroundImage.Dispose();
                m_mfMainForm.SpectrumPictureBox.BackgroundImage = null;
            }
            // A new spectrum image is made only while the channel is not stopped; otherwise the
            // box is left with no background after the disposal above.
            if( Bass.BASS_ChannelIsActive( m_channelRecord ) != BASSActive.BASS_ACTIVE_STOPPED ) {
                m_mfMainForm.SpectrumPictureBox.BackgroundImage =
                    m_vsSpectrumDrawer.CreateSpectrumLinePeak( m_channelRecord, m_mfMainForm.SpectrumPictureBox.Width, m_mfMainForm.SpectrumPictureBox.Height, Color.Wheat, Color.Gold, Color.DarkOrange, Color.Black, 2, 1, 1, 10, true, false, false );
            }
        }
        /// <summary>
        /// Draw numbers come from the DrawManager, so numbers handed out here and elsewhere come
        /// from the same sequence.
        /// </summary>
        public uint GetNextDrawNo()
        {
            return DrawManager.GetNextDrawNo();
        }
        //  잉크 패널 펜 다운 이벤트 처리
        public void InkPanelStylusPenDownInRecordMode( int p_nStrokesGroupNo, PointF p_ptPoint )
        {
            // InkMode is true only after ChangeToolPropertyUIStateInRecordMode has selected the
            // pen tool, so stylus input under other tools is ignored here.
            if( !CurrentInkPanel.InkMode ) {
                return;
            }
            //  새로운 획이면 획 그룹 만들기
            if( p_nStrokesGroupNo != m_nPrevStrokesGroupNo ) {
                // A pen-down whose group number differs from the previous one starts a new stroke
                // group. Pen-downs with the same number add strokes to the existing group.
                UInt32  _u32DrawNo  = GetNextDrawNo();
                DrawStrokes _strokes = null;
                // The group takes the pen colour, thickness and opacity current at creation; later
                // tool changes do not alter a group already started.
                _strokes    = new DrawStrokes( CurrentInkPanel, _u32DrawNo, null, ToolBox.DrawProperty.PenOpacity, ToolBox.DrawProperty.PenColorIndex, ToolBox.DrawProperty.PenThickness );
                _strokes.DrawBoundsChanged         += onDrawBoundsChangedInRecordMode;                     //  바운드가 바뀔 때
                _strokes.DrawMove                  += onDrawMoveInRecordMode;                              //  그림 이동
                //  획
                _strokes.DrawStrokesStrokeStart    += onDrawStrokesStrokeStartInRecordMode;                //  획 그룹 중에서 획 그리기 시작할 때
                _strokes.DrawStrokesStrokePoint    += onDrawStrokesStrokePointInRecordMode;                //  획 그룹 중에서 획 점 추가할 때
                _strokes.DrawStrokesStrokeEnd      += onDrawStrokesStrokeEndInRecordMode;                  //  획 그룹 중에서 획 그리기 끝낼 때
                // Stroke groups are not tied to a resource, and their bounds start empty and grow
                // as points are added.
                _strokes.ResourceNo     = 0;
                _strokes.Bounds         = RectangleF.Empty;
                DrawManager.AddDraw( _strokes );
                //  획그룹이 처음 생성될 때
                onDrawStrokesGroupCreatedInRecordMode( _strokes );
                //  리스트 조절
                m_nPrevStrokesGroupNo    = p_nStrokesGroupNo;
                // This is the group that later move and up events add points to.
                m_dsCurrentDrawStrokes          = _strokes;
            }
            
            // Each pen-down begins a new stroke inside the current group, seeded with the
            // touch-down point.
            m_dsCurrentDrawStrokes.PrepareStroke(); // 새로운 획 생성 체크            
            m_dsCurrentDrawStrokes.AddNewPoint( p_ptPoint );
        }
        //  잉크 패널 펜 무브 이벤트 처리
        public void InkPanelStylusPenMoveInRecordMode( int p_nStrokesGroupNo, PointF p_ptPoint )
        {
            // Points arriving before any pen-down has created a group are dropped.
            if( m_dsCurrentDrawStrokes != null ) {
                m_dsCurrentDrawStrokes.AddNewPoint( p_ptPoint );
            }
        }
        //  잉크 패널 펜 업 이벤트 처리
        public void InkPanelStylusPenUpInRecordMode( int p_nStrokesGroupNo, PointF p_ptPoint )
        {
            // The final point is added before AddNewStroke closes the stroke.
            if( m_dsCurrentDrawStrokes != null ) {
                m_dsCurrentDrawStrokes.AddNewPoint( p_ptPoint );
                m_dsCurrentDrawStrokes.AddNewStroke();
            }
        }


        //  잉크 패널 마우스 다운 이벤트가 일어났을 때 그림그리기 - 여러번
        public void InkPanelMouseDownInRecordMode( MouseEventArgs e )
        {
            // Every mouse-down first clears the selection. The selector branch below then selects
            // at most the drawing under the cursor.
            DrawManager.UnselectAllDraw();  //  일단 모든 개체 선택 해제
            DrawParent              _draw   = null;
            //  셀렉터 툴 인 경우
            if( e.Button == MouseButtons.Left && ToolBox.ToolType == ToolType.SelectorTool ) {
                // Selection replaces drawing for a left click with the selector tool; nothing is
                // created.
                DrawManager.SelectDraw( e.Location );
                return;
            }
            //  그림그리기 시작
            UInt32                  _u32DrawNo          = 0;
            bool                    _bChangedToDefaultPen      = false;
            switch( ToolBox.ToolType ) {
                // The three pop-blinker tools differ only in the PopBlinkerType passed in. Each
                // places a fixed-size blinker at the click point, records its show action at once,
                // and switches back to the pen.
                case ToolType.PopBlinker1Tool:  //  팝블링커 툴
                    _u32DrawNo  = GetNextDrawNo();
                    _draw       = new DrawPopBlinker( CurrentInkPanel, _u32DrawNo, PopBlinkerType.FireWork );
                    _draw.DrawMove              += new eventDrawMove( onDrawMoveInRecordMode );
                    // Pop blinkers keep their size: only moving them is recorded, and no
                    // bounds-changed handler is attached.
                    _draw.Resizable     = false;
                    _draw.ResourceNo    = 0;
                    _draw.InitBounds( e.X, e.Y );
                    DrawManager.AddDraw( _draw );
                    // Recorded immediately, unlike shapes and lines, because a blinker is complete
                    // on a single click.
                    this.onDrawPopBlinkerShowInRecordMode( (DrawPopBlinker) _draw, e.X, e.Y );
                    CurrentInkPanel.Invalidate();
                    // One blinker per click; the flag makes the ink panel UI follow the switch to
                    // the pen after the switch statement.
                    ToolBox.SetDefaultPen();
                    _bChangedToDefaultPen       = true;
                    break;
                case ToolType.PopBlinker2Tool:  //  팝블링커 툴
                    _u32DrawNo  = GetNextDrawNo();
                    _draw       = new DrawPopBlinker( CurrentInkPanel, _u32DrawNo, PopBlinkerType.Important );
                    _draw.DrawMove              += new eventDrawMove( onDrawMoveInRecordMode );
                    _draw.Resizable     = false;
                    _draw.ResourceNo    = 0;
                    _draw.InitBounds( e.X, e.Y );
                    DrawManager.AddDraw( _draw );
                    this.onDrawPopBlinkerShowInRecordMode( (DrawPopBlinker) _draw, e.X, e.Y );
                    CurrentInkPanel.Invalidate();
                    ToolBox.SetDefaultPen();
                    _bChangedToDefaultPen       = true;
                    break;
                case ToolType.PopBlinker3Tool:  //  팝블링커 툴
                    _u32DrawNo  = GetNextDrawNo();
                    _draw       = new DrawPopBlinker( CurrentInkPanel, _u32DrawNo, PopBlinkerType.PopEyes );
                    _draw.DrawMove              += new eventDrawMove( onDrawMoveInRecordMode );
                    _draw.Resizable     = false;
                    _draw.ResourceNo    = 0;
                    _draw.InitBounds( e.X, e.Y );
                    DrawManager.AddDraw( _draw );
                    this.onDrawPopBlinkerShowInRecordMode( (DrawPopBlinker) _draw, e.X, e.Y );
                    CurrentInkPanel.Invalidate();
                    ToolBox.SetDefaultPen();
                    _bChangedToDefaultPen       = true;
                    break;
                case ToolType.ShapeTool:        //  도형 툴
                    _u32DrawNo  = GetNextDrawNo();
                    // The shape's style is copied from the tool properties now; its ShapeDraw
                    // packet is written later, when the first bounds change arrives while Creating
                    // is still set.
                    _draw       = new DrawShape( CurrentInkPanel, _u32DrawNo, ToolBox.ShapeType, ToolBox.DrawProperty.ShapeFillFace, ToolBox.DrawProperty.ShapeDrawBorder, ToolBox.DrawProperty.ShapeOpacity, ToolBox.DrawProperty.ShapeFaceColorIndex, ToolBox.DrawProperty.ShapeBorderColorIndex, ToolBox.DrawProperty.ShapeBorderThickness, ToolBox.DrawProperty.ShapeBorderType );
                    _draw.DrawMove              += new eventDrawMove( onDrawMoveInRecordMode );
                    _draw.DrawBoundsChanged     += new eventDrawBoundsChanged( onDrawBoundsChangedInRecordMode );
                    _draw.ResourceNo    = 0;
                    _draw.InitBounds( e.X, e.Y );
                    _draw.SetSelect( true );
                    // Created selected, with the drag handed straight to the bottom-right resize
                    // handle, so the ongoing mouse drag sets the shape's size.
                    _draw.DirectPassToBand( MouseActionType.SizeRightBottom, e.Location );
                    DrawManager.AddDraw( _draw );
                    break;
                case ToolType.LineTool:         //  선 툴
                    _u32DrawNo  = GetNextDrawNo();
                    _draw     = new DrawLine( CurrentInkPanel, _u32DrawNo, ToolBox.DrawProperty.LineArrow, ToolBox.DrawProperty.LineType, ToolBox.DrawProperty.LineOpacity, ToolBox.DrawProperty.LineColorIndex, ToolBox.DrawProperty.LineThickness );
                    // Lines get point-change handlers instead of move and bounds handlers; their
                    // LineDraw packet is written when the drag finishes and Creating is still set.
                    _draw.DrawLinePointChanging += new eventDrawLinePointChanging( onDrawLinePointChangingInRecordMode );
                    _draw.DrawLinePointChanged  += new eventDrawLinePointChanged( onDrawLinePointChangedInRecordMode );
                    _draw.ResourceNo    = 0;
                    _draw.InitBounds( e.X, e.Y );
                    _draw.SetSelect( true );
                    // The drag is given to the line's end handle, so the start stays at the click
                    // point and the end follows the mouse.
                    _draw.DirectPassToBand( MouseActionType.LineEnd, e.Location );
                    DrawManager.AddDraw( _draw );
                    break;
                case ToolType.PenTool:          //  펜 툴
                    // Pen input arrives through the stylus handlers above, so mouse-down does
                    // nothing for the pen or jump-point tools.
                    break;
                case ToolType.JumpPointTool:    //  지시선 툴
                    break;
            }

            // Only the pop-blinker branches switch tools here; shapes and lines switch in their
            // change handlers once drawing completes.
            if( _bChangedToDefaultPen ) {
                //  모드 전환 관련 처리
                ChangeToolPropertyUIStateInRecordMode();
            }
        }
        //  잉크 패널 마우스 무브 이벤트가 일어났을 때
        public void InkPanelMouseMoveInRecordMode( MouseEventArgs e )
        {
            // Only hover movement is tracked: the pointer-stick tool must be active and no button
            // pressed.
            if( e.Button == MouseButtons.None && ToolBox.ToolType == ToolType.PointerStickTool ) {
                Byte    _u8PacketType   = (Byte)PacketType.PointerStickPoint;
                UInt32  _u32FrameNo     = this.GetCurrentMP3FrameNoInRecordMode();
                UInt32  _u32DrawNo      = 0;
                // Position packets carry no draw number and get no action row, so only the start
                // and end actions appear in the list around them.
                PacketItem  _pkStick    = CurrentPageItem.CreatePacket( _u8PacketType, _u32FrameNo, _u32DrawNo );
                _pkStick.FloatParam1    = e.X;
                _pkStick.FloatParam2    = e.Y;
            }
        }
        //  레이저 포인터 중지
        public void CheckupPointerStickEnd()
        {
            // Public entry for callers outside this class to close an active pointer-stick period
            // with an end action.
            if( this.ToolBox.ToolType == ToolType.PointerStickTool ) {
                this.AddPointerStickEnd();
            }
        }
        //  레이저 포인터 종료 행동을 추가한다.
        private void AddPointerStickEnd()
        {
            //  행동 생성 -> 포인터 스틱 종료
            Byte                        _u8Type;
            UInt32                      _u32Frame;
            UInt32                      _u32DrawNo;
            PacketItem                  _pktItem;
            // Draw number 0: pointer-stick actions belong to no drawing.
            _u8Type         = (Byte) PacketType.PointerStickEnd;
            _u32Frame       = this.GetCurrentMP3FrameNoInRecordMode();
            _u32DrawNo      = 0;
            _pktItem        = CurrentPageItem.CreatePacket( _u8Type, _u32Frame, _u32DrawNo );
            // Unlike the per-move position packets, the end is also shown as an action row.
            CreateActionAndAddRow( _pktItem );  //  타임라인에 추가
        }
        //  레이저 포인터 시작 행동을 추가한다.
        private void AddPointerStickStart()
        {
            //  행동 생성 -> 포인터 스틱 시작
            Byte                        _u8Type;
            UInt32                      _u32Frame;
            UInt32                      _u32DrawNo;
            PacketItem                  _pktItem;
            // Mirrors AddPointerStickEnd with the start type; the callers below decide which one
            // to add based on the old and new tool.
            _u8Type         = (Byte) PacketType.PointerStickStart;
            _u32Frame       = this.GetCurrentMP3FrameNoInRecordMode();
            _u32DrawNo      = 0;
            _pktItem        = CurrentPageItem.CreatePacket( _u8Type, _u32Frame, _u32DrawNo );
            this.CreateActionAndAddRow( _pktItem );  //  타임라인에 추가
        }


        //  키 처리 핸들러
        public WorkModeCrossJob  ProcessKey( ref Message p_msgMessage, Keys p_kdKeyData )
        {
            // None means the key was handled here. The other values ask the caller to stop
            // recording, refresh the quick-tool UI or show the tab view.
            WorkModeCrossJob             _workJob                = WorkModeCrossJob.None;  //  다른 모드로 바뀌는 이벤트
            DrawParent                   _draw                   = null;
            // Any key press ends the current stroke grouping. The next pen-down starts a new group
            // unless its group number is exactly Int32.MaxValue.
            m_nPrevStrokesGroupNo                               = Int32.MaxValue;
            switch( p_kdKeyData ) {
                    //  화살표 키 - 선택된 거 움직이기
                case Keys.Left:
                    _draw           = DrawManager.GetSelectedDraw();
                    if( _draw != null ) {   //  도형 선택할 때
                        // A selected drawing moves 10 pixels; the move is recorded through the
                        // drawing's DrawMove handler.
                        _draw.MoveOffset( -10, 0 );
                    } else {                //  도형 선택 없는 화면 스크롤
                        Int32       _nHorzValue     = CurrentScrollTabPage.HorizontalScroll.Value;
                        Int32       _nHorzChange    = CurrentScrollTabPage.HorizontalScroll.SmallChange;
                        // Scrolling is clamped at 0. For example, value 5 with SmallChange 10
                        // becomes 0 instead of -5.
                        if( _nHorzValue - _nHorzChange < 0 ) {
                            CurrentScrollTabPage.HorizontalScroll.Value = 0;
                        } else {
                            CurrentScrollTabPage.HorizontalScroll.Value = _nHorzValue - _nHorzChange;
                        }
                        // Every keyboard scroll, including one clamped at the edge, records a
                        // PageViewPortChange action.
                        onTabPageScrollInRecordMode();
                    }
                    break;
                case Keys.Right:
                    _draw   = DrawManager.GetSelectedDraw();
                    if( _draw != null ) {   //  도형 선택할 때
                        _draw.MoveOffset( 10, 0 );
                    } else {                //  도형 선택 없는 화면 스크롤
                        Int32       _nHorzValue     = CurrentScrollTabPage.HorizontalScroll.Value;
                        Int32       _nHorzMax       = CurrentScrollTabPage.HorizontalScroll.Maximum;
                        Int32       _nHorzChange    = CurrentScrollTabPage.HorizontalScroll.SmallChange;
                        // Clamped at Maximum. For example, value 95 with SmallChange 10 and
                        // Maximum 100 becomes 100.
                        if( _nHorzValue + _nHorzChange > _nHorzMax ) {
                            CurrentScrollTabPage.HorizontalScroll.Value = _nHorzMax;
                        } else {
                            CurrentScrollTabPage.HorizontalScroll.Value = _nHorzValue + _nHorzChange;
                        }
                        onTabPageScrollInRecordMode();
                    }
                    break;
                case Keys.Up:
                    _draw   = DrawManager.GetSelectedDraw();
                    if( _draw != null ) {   //  도형 선택할 때
                        _draw.MoveOffset( 0, -10 );
                    } else {                //  도형 선택 없는 화면 스크롤
                        Int32       _nVertValue     = CurrentScrollTabPage.VerticalScroll.Value;
                        Int32       _nVertChange    = CurrentScrollTabPage.VerticalScroll.SmallChange;
                        if( _nVertValue - _nVertChange < 0 ) {
                            CurrentScrollTabPage.VerticalScroll.Value = 0;
                        } else {
                            CurrentScrollTabPage.VerticalScroll.Value = _nVertValue - _nVertChange;
                        }
                        onTabPageScrollInRecordMode();
                    }
                    break;
                case Keys.Down:
                    _draw   = DrawManager.GetSelectedDraw();
                    if( _draw != null ) {   //  도형 선택할 때
                        _draw.MoveOffset( 0, 10 );
                    } else {                //  도형 선택 없는 화면 스크롤
                        Int32       _nVertValue     = CurrentScrollTabPage.VerticalScroll.Value;
                        Int32       _nVertMax       = CurrentScrollTabPage.VerticalScroll.Maximum;
                        Int32       _nVertChange    = CurrentScrollTabPage.VerticalScroll.SmallChange;
                        if( _nVertValue + _nVertChange > _nVertMax ) {
                            CurrentScrollTabPage.VerticalScroll.Value = _nVertMax;
                        } else {
                            CurrentScrollTabPage.VerticalScroll.Value = _nVertValue + _nVertChange;
                        }
                        onTabPageScrollInRecordMode();
                    }
                    break;
                    //  엔터(녹음 중지), 컨트롤(셀렉터 툴 온오프), 알트(설정창)
                case Keys.Return:
                    //  레이저 포인터인 경우
                    if( ToolBox.ToolType == ToolType.PointerStickTool ) {
                        // An active pointer-stick period is closed before the caller stops the
                        // recording, so its start action has a matching end.
                        AddPointerStickEnd();
                    }
                    DrawManager.UnselectAllDraw();  //  일단 모든 개체 선택 해제
                    _workJob    = WorkModeCrossJob.LectureRecordStop;
                    break;
                case Keys.Control | Keys.ControlKey:
                    DrawManager.UnselectAllDraw();  //  일단 모든 개체 선택 해제
                    // Control toggles between the selector and the default pen. Returning from the
                    // selector goes to the default pen, not to the tool saved by SavePrevTool.
                    if( this.ToolBox.ToolType != ToolType.SelectorTool ) {
                        //  레이저 포인터인 경우
                        if( ToolBox.ToolType == ToolType.PointerStickTool ) {
                            AddPointerStickEnd();
                        }
                        // The current tool is saved before switching, then the selector is set.
                        this.ToolBox.SavePrevTool();
                        this.ToolBox.SetSelectorTool();
                    } else {
                        this.ToolBox.SetDefaultPen();
                    }
                    //  모드 전환 관련 처리
                    ChangeToolPropertyUIStateInRecordMode();
                    break;
                case Keys.Menu | Keys.Alt:               //  알트 키를 누르는 경우
                    // The tool is captured before the dialog because the dialog may change it.
                    ToolType    _toolTypePrev   = ToolBox.ToolType;
                    this.ToolBox.SavePrevTool();
                    this.ToolBox.ShowDialog(m_mfMainForm);
                    //  모드 전환 관련 처리
                    ChangeToolPropertyUIStateInRecordMode();
                    // The previous tool is captured before the dialog opens. After it closes, an
                    // end action is added if the dialog moved the tool away from the pointer
                    // stick, and a start action if it moved the tool to the stick.
                    if( _toolTypePrev == ToolType.PointerStickTool && ToolBox.ToolType != ToolType.PointerStickTool ) {
                        AddPointerStickEnd();
                    } else if( _toolTypePrev != ToolType.PointerStickTool && ToolBox.ToolType == ToolType.PointerStickTool ) {
                        AddPointerStickStart();
                    }
                    // Reported even if nothing changed in the dialog, so the caller refreshes the
                    // quick-tool UI after every Alt.
                    _workJob    = WorkModeCrossJob.SettingQuickToolUI;                  //  퀵툴 설정 UI가 바뀌었는 것을 알림
                    break;
                //  알단,퀵툴1,퀵툴2,퀵툴3
                case Keys.D1:
                    DrawManager.UnselectAllDraw();  //  일단 모든 개체 선택 해제
                    if( ToolBox.ToolType == ToolType.PointerStickTool ) {
                        // Pointer-stick start and end actions are added only when the active state
                        // actually flips. Moving from the stick to a quick tool that is also the
                        // stick adds nothing.
                        if( ToolBox.Quick1ToolType != ToolType.PointerStickTool ) {
                            AddPointerStickEnd();
                        }
                    } else if( ToolBox.Quick1ToolType == ToolType.PointerStickTool ) {
                        AddPointerStickStart();
                    }
                    // The outgoing tool is saved before the quick tool replaces it; the same
                    // sequence repeats for keys 2 to 4 with their own quick tool.
                    this.ToolBox.SavePrevTool();
                    this.ToolBox.SetQuickTool1();
                    ChangeToolPropertyUIStateInRecordMode();
                    break;
                case Keys.D2:
                    DrawManager.UnselectAllDraw();  //  일단 모든 개체 선택 해제
                    if( ToolBox.ToolType == ToolType.PointerStickTool ) {
                        if( ToolBox.Quick2ToolType != ToolType.PointerStickTool ) {
                            AddPointerStickEnd();
                        }
                    } else if( ToolBox.Quick2ToolType == ToolType.PointerStickTool ) {
                        AddPointerStickStart();
                    }
                    this.ToolBox.SavePrevTool();
                    this.ToolBox.SetQuickTool2();
                    ChangeToolPropertyUIStateInRecordMode();
                    break;
                case Keys.D3:
                    DrawManager.UnselectAllDraw();  //  일단 모든 개체 선택 해제
                    if( ToolBox.ToolType == ToolType.PointerStickTool ) {
                        if( ToolBox.Quick3ToolType != ToolType.PointerStickTool ) {
                            AddPointerStickEnd();
                        }
                    } else if( ToolBox.Quick3ToolType == ToolType.PointerStickTool ) {
                        AddPointerStickStart();
                    }
                    this.ToolBox.SavePrevTool();
                    this.ToolBox.SetQuickTool3();
                    ChangeToolPropertyUIStateInRecordMode();
                    break;
                case Keys.D4:
                    DrawManager.UnselectAllDraw();  //  일단 모든 개체 선택 해제
                    if( ToolBox.ToolType == ToolType.PointerStickTool ) {
                        if( ToolBox.Quick4ToolType != ToolType.PointerStickTool ) {
                            AddPointerStickEnd();
                        }
                    } else if( ToolBox.Quick4ToolType == ToolType.PointerStickTool ) {
                        AddPointerStickStart();
                    }
                    this.ToolBox.SavePrevTool();
                    this.ToolBox.SetQuickTool4();
                    ChangeToolPropertyUIStateInRecordMode();
                    break;
                    //  교안 리스트 선택
                case Keys.Insert:
                    DrawManager.UnselectAllDraw();  //  일단 모든 개체 선택 해제
                    // Insert places the page's next resource on the panel and records it;
                    // selection is cleared first so the new drawing is not combined with an old
                    // selection.
                    UseNextResourceItemInRecordMode();
                    break;
                    //  선택된 개체 삭제
                case Keys.Delete:
                    // Does nothing when no drawing is selected.
                    DeleteSelectedDrawInRecordMode();
                    break;
                    //  탭 뷰
                case Keys.Tab:
                    // No state changes here; the caller handles the tab view.
                    _workJob    = WorkModeCrossJob.TabView;
                    break;
                case Keys.Space:
                    DrawManager.UnselectAllDraw();  //  일단 모든 개체 선택 해제
                    // Space toggles the pointer stick. The start action is written before the tool
                    // changes, and turning it off writes the end action before returning to the
                    // default pen.
                    if( ToolBox.ToolType != ToolType.PointerStickTool ) {
                        //  일단 레이저 포인터 시작
                        AddPointerStickStart();
                        // 툴을 포인터 스틱으로 변경
                        this.ToolBox.SavePrevTool();
                        this.ToolBox.SetPointerStickTool();
                        this.ChangeToolPropertyUIStateInRecordMode();
                    } else {
                        AddPointerStickEnd();
                        this.ToolBox.SetDefaultPen();
                        this.ChangeToolPropertyUIStateInRecordMode();
                    }
                    break;
            }
            return _workJob;
        }

        //  선택 도형 삭제를 수행하고 행동을 기록한다.
        public void DeleteSelectedDrawInRecordMode()
        {
            // Works on the single drawing returned by GetSelectedDraw; with nothing selected,
            // nothing is recorded or deleted.
            DrawParent  _draw       = DrawManager.GetSelectedDraw();
            if( _draw == null ) {
                return;
            }
            Byte        _u8PacketType   = 0;
            UInt32      _u32FrameNo     = 0;
            UInt32      _u32DrawNo      = 0;
            PacketItem  _pktItem        = null;
            // Draw types not listed leave the packet type at 0.
            switch( _draw.DrawType ) {
                case DrawType.DrawStrokes:
                    _u8PacketType       = (Byte) PacketType.StrokesRemove;
                    break;
                case DrawType.DrawLine:
                    _u8PacketType       = (Byte) PacketType.LineRemove;
                    break;
                case DrawType.DrawShape:
                    _u8PacketType       = (Byte) PacketType.ShapeRemove;
                    break;
                case DrawType.DrawFLV:
                    _u8PacketType       = (Byte) PacketType.FLVRemove;
                    break;
                case DrawType.DrawSWF:
                    _u8PacketType       = (Byte) PacketType.SWFRemove;
                    break;
                case DrawType.DrawImage:
                    _u8PacketType       = (Byte) PacketType.ImageRemove;
                    break;
                case DrawType.DrawMP3:
                    _u8PacketType       = (Byte) PacketType.MP3Remove;
                    break;
                case DrawType.DrawRichXML:
                    _u8PacketType       = (Byte) PacketType.XMLTextRemove;
                    break;
                case DrawType.DrawPopBlinker:
                    _u8PacketType       = (Byte) PacketType.PopBlinkerRemove;
                    break;
            }
            // The action is stamped with the current recording position; for example, 10 s into
            // the recording gives 10000 / 36 = 277.8, rounded to frame 278.
            _u32FrameNo     = GetCurrentMP3FrameNoInRecordMode();
            _u32DrawNo      = _draw.DrawNo;
            _pktItem        = CurrentPageItem.CreatePacket( _u8PacketType, _u32FrameNo, _u32DrawNo );
            //  리소스의 경우 리소스 번호를 저장
            switch( _draw.DrawType ) {
                case DrawType.DrawFLV:
                case DrawType.DrawImage:
                case DrawType.DrawMP3:
                case DrawType.DrawRichXML:
                case DrawType.DrawSWF:
                    // Resource-backed drawings also carry their resource number, so the removal
                    // can be linked back to the resource it used.
                    _pktItem.ByteParam  = _draw.ResourceNo;
                    break;
            }
            // The action is recorded and the resource row marked unused before the drawing is
            // removed from the DrawManager.
            CreateActionAndAddRow( _pktItem );
            //  리소스가 사용됨 설정 있으면 제거
            UnUseMarkingResourceRow( _draw.ResourceNo );
            //  삭제
            DrawManager.DeleteDraw( _draw );
        }

        //  지정한 리소스 No 행의 사용 여부를 표시
        public void UnUseMarkingResourceRow( Byte p_byteResourceNo )
        {
            // When no resource with this number exists, for example 0 for a hand-drawn item,
            // nothing changes.
            ResourceItem    _resource   = CurrentPageItem.FindResourceItem( p_byteResourceNo );
            if( _resource != null ) {
                _resource.Used    = false;
                DataGridViewRow _row    = this.FindResourceRow( _resource );
                DataGridViewCell _cell  = null;
                if( _row != null ) {
                    // Column 1 of the resource list shows the used or unused icon; the row is
                    // found by its Tag.
                    _cell   = _row.Cells[1];
                    _cell.Value = ViewUtil.GetOXIcon( _resource.Used );
                }
            }
        }


        //  교안 리스트 중 선택된 교안을 자동으로 수강에 넣기
        public void UseNextResourceItemInRecordMode()
        {
            // The page decides which resource comes next; null means none is left, and nothing is
            // drawn or recorded.
            ResourceItem    _resource   = CurrentPageItem.GetNextUseResourceItem();
            if( _resource != null ) {
                String          _strResourceFilePath             = _resource.GetResourceFilePath();
                DrawParent      _draw                   = null;      //  행동 중인 도형 객체
                uint            _u32DrawNo              = 0;
                //  리소스 타입에 따라서 객체 다시 생성
                switch( _resource.ResourceType ) {
                    // Each resource type gets its own drawing class and event wiring. SWF drawings
                    // also report clicks, FLV and MP3 drawings report play, pause, stop and
                    // position changes, and images and rich XML only report moves, with images
                    // also reporting resizes.
                    case ResourceType.SwfFlash:
                        _u32DrawNo    = GetNextDrawNo();
                        _draw   = new DrawSWF( CurrentInkPanel, _u32DrawNo, _strResourceFilePath );
                        _draw.DrawMove              += new eventDrawMove( onDrawMoveInRecordMode );
                        _draw.DrawBoundsChanged     += new eventDrawBoundsChanged( onDrawBoundsChangedInRecordMode );
                        _draw.DrawMouseDown         += new eventDrawMouseDown( onDrawMouseDownInRecordMode );
                        _draw.ResourceNo    = _resource.ResourceNo;
                        // The drawing starts at the bounds stored with the resource, and those
                        // same bounds are written into the use packet below.
                        _draw.Bounds        = _resource.Bounds;
                        break;
                    case ResourceType.FlvFlash:
                        _u32DrawNo    = GetNextDrawNo();
                        _draw   = new DrawFLV( CurrentInkPanel, _u32DrawNo, _strResourceFilePath );
                        _draw.DrawMove              += new eventDrawMove( onDrawMoveInRecordMode );
                        _draw.DrawBoundsChanged     += new eventDrawBoundsChanged( onDrawBoundsChangedInRecordMode );
                        _draw.DrawMouseDown         += new eventDrawMouseDown( onDrawMouseDownInRecordMode );
                        _draw.DrawMediaPlay         += new eventDrawMediaPlay( onDrawMediaPlayInRecordMode );
                        _draw.DrawMediaPause        += new eventDrawMediaPause( onDrawMediaPauseInRecordMode );
                        _draw.DrawMediaStop         += new eventDrawMediaStop( onDrawMediaStopInRecordMode );
                        _draw.DrawMediaPosition     += new eventDrawMediaPosition( onDrawMediaPositionInRecordMode );
                        _draw.ResourceNo    = _resource.ResourceNo;
                        _draw.Bounds        = _resource.Bounds;
                        break;
                    case ResourceType.GifImage:
                    case ResourceType.JpgImage:
                    case ResourceType.PngImage:
                        _u32DrawNo    = GetNextDrawNo();
                        _draw   = new DrawImage( CurrentInkPanel, _u32DrawNo, _strResourceFilePath, 90 );
                        _draw.DrawMove              += new eventDrawMove( onDrawMoveInRecordMode );
                        _draw.DrawBoundsChanged     += new eventDrawBoundsChanged( onDrawBoundsChangedInRecordMode );
                        _draw.ResourceNo    = _resource.ResourceNo;
                        _draw.Bounds        = _resource.Bounds;
                        CurrentInkPanel.Invalidate();
                        break;
                    case ResourceType.MP3:
                        _u32DrawNo    = GetNextDrawNo();
                        _draw   = new DrawMP3( CurrentInkPanel, _u32DrawNo, _resource.ResourceName, _strResourceFilePath );
                        _draw.DrawMove              += new eventDrawMove( onDrawMoveInRecordMode );
                        _draw.DrawMouseDown         += new eventDrawMouseDown( onDrawMouseDownInRecordMode );
                        _draw.DrawMediaPlay         += new eventDrawMediaPlay( onDrawMediaPlayInRecordMode );
                        _draw.DrawMediaPause        += new eventDrawMediaPause( onDrawMediaPauseInRecordMode );
                        _draw.DrawMediaStop         += new eventDrawMediaStop( onDrawMediaStopInRecordMode );
                        _draw.DrawMediaPosition     += new eventDrawMediaPosition( onDrawMediaPositionInRecordMode );
                        _draw.ResourceNo    = _resource.ResourceNo;
                        _draw.Bounds        = _resource.Bounds;
                        break;
                    case ResourceType.RichXML:
                        _u32DrawNo    = GetNextDrawNo();
                        _draw   = new DrawRichXML( CurrentInkPanel, _u32DrawNo, _strResourceFilePath );
                        _draw.DrawMove              += new eventDrawMove( onDrawMoveInRecordMode );
                        _draw.ResourceNo    = _resource.ResourceNo;
                        _draw.Bounds        = _resource.Bounds;
                        CurrentInkPanel.Invalidate();
                        break;
                }
                //  그림 목록 추가
                DrawManager.AddDraw( _draw );
                //  리소스 사용 여부 true 로 변경 후 행 갱신
                _resource.Used    = true;
                // The resource is marked used before the action is written, and its row icon is
                // updated the same way UnUseMarkingResourceRow clears it.
                DataGridViewRow _row    = this.FindResourceRow( _resource );
                DataGridViewCell _cell  = null;
                if( _row != null ) {
                    _cell   = _row.Cells[1];
                    _cell.Value = ViewUtil.GetOXIcon( _resource.Used );
                }
                //  행동 생성 (패킷 레코드 생성)
                Byte            _u8Type;
                UInt32          _u32Frame;
                // The use packet type is chosen from the created drawing's type; an unmatched type
                // gives 0.
                switch( _draw.DrawType ) {
                    case DrawType.DrawSWF:
                        _u8Type         = (Byte) PacketType.SWFUse;
                        break;
                    case DrawType.DrawFLV:
                        _u8Type         = (Byte) PacketType.FLVUse;
                        break;
                    case DrawType.DrawImage:
                        _u8Type         = (Byte) PacketType.ImageUse;
                        break;
                    case DrawType.DrawMP3:
                        _u8Type         = (Byte) PacketType.MP3Use;
                        break;
                    case DrawType.DrawRichXML:
                        _u8Type         = (Byte) PacketType.XMLTextUse;
                        break;
                    default:
                        _u8Type         = 0x00;
                        break;
                }
                _u32Frame    = this.GetCurrentMP3FrameNoInRecordMode();
                _u32DrawNo   = _draw.DrawNo;
                PacketItem      _pktItem    = CurrentPageItem.CreatePacket( _u8Type, _u32Frame, _u32DrawNo );
                // The resource number goes into ByteParam and the bounds into the four float
                // parameters in X, Y, width, height order.
                _pktItem.ByteParam      = _draw.ResourceNo;               //  리소스 번호
                _pktItem.FloatParam1    = _draw.Bounds.X;                   //  X 좌표
                _pktItem.FloatParam2    = _draw.Bounds.Y;                   //  Y 좌표
                _pktItem.FloatParam3    = _draw.Bounds.Width;               //  W 길이
                _pktItem.FloatParam4    = _draw.Bounds.Height;              //  H 길이
                this.CreateActionAndAddRow( _pktItem );
            }
        }








        //  선 그리기 시작 및 끝
        public void onDrawLinePointChangingInRecordMode( DrawParent p_dpDraw, float p_fX1, float p_fY1, float p_fX2, float p_fY2 )
        {
            // Only repaints while the end point is dragged; nothing is recorded until the change
            // completes.
            CurrentInkPanel.Invalidate( ViewUtil.NormalizeRectangle(p_dpDraw.PaintBounds), true );
        }
        //  선 좌표 바꾸기
        public void onDrawLinePointChangedInRecordMode( DrawParent p_dpDraw, float p_fX1, float p_fY1, float p_fX2, float p_fY2 )
        {
            // Repaints the line's area, then records either its creation or a point move,
            // depending on Creating.
            CurrentInkPanel.Invalidate( ViewUtil.NormalizeRectangle(p_dpDraw.PaintBounds), true );
            Byte        _type   = 0x00;
            UInt32      _frame  = 0;
            UInt32      _drawNo = 0;
            PacketItem  _pktItem;

            // Creating is true for the first completed drag of a new line: the tool returns to the
            // pen, the line is deselected, and a LineDraw action plus a property packet are
            // written.
            if( p_dpDraw.Creating ) {
                this.ToolBox.SetDefaultPen();
                //  모드 전환 관련 처리
                this.ChangeToolPropertyUIStateInRecordMode();
                p_dpDraw.SetSelect( false );
                //  라인 그리기
                _type           = (Byte)PacketType.LineDraw;                //  액션타입 : 라인 그리기
                _frame          = this.GetCurrentMP3FrameNoInRecordMode();                           //  액션 시작 위치 : 현재 위치
                _drawNo         = p_dpDraw.DrawNo;                              //  해당 라인의 draw no.
                _pktItem            = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
                _pktItem.FloatParam1                    = p_fX1;                                    //  x1 좌표 (시작)
                _pktItem.FloatParam2                    = p_fY1;                                    //  y1 좌표 (시작)
                _pktItem.FloatParam3                    = p_fX2;                                    //  x2 좌표 (끝)
                _pktItem.FloatParam4                    = p_fY2;                                    //  y2 좌표 (끝)
                this.CreateActionAndAddRow( _pktItem );
                //  라인 속성
                DrawLine    _lineDraw                   = (DrawLine) p_dpDraw;    //  라인 참조
                // The property packet reuses the frame and draw number of the LineDraw packet and
                // gets no action row of its own; colour, thickness, opacity and line type go in
                // the float parameters and the arrow style in ByteParam.
                _type           = (Byte)PacketType.LineDrawProperty;        //  액션 타입 : 라인 속성
                _pktItem            = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
                _pktItem.FloatParam1                    = _lineDraw.LineColorIndex;                //  색
                _pktItem.FloatParam2                    = (Byte) _lineDraw.LineThickness;          //  두께
                _pktItem.FloatParam3                    = _lineDraw.LineOpacity;                   //  불투명도
                _pktItem.FloatParam4                    = (Byte) _lineDraw.LineType;               //  라인 선 종류
                _pktItem.ByteParam             = (Byte) _lineDraw.LineArrow;              //  선 모양
            } else {
                // Editing an existing line records only its new end points.
                _type           = (Byte)PacketType.LinePointMove;           //  액션타입 : 라인 좌표 조정
                _frame          = this.GetCurrentMP3FrameNoInRecordMode();                          //  액션 시작 위치 : 현재 위치
                _drawNo         = p_dpDraw.DrawNo;                             //  해당 라인의 draw no.
                _pktItem            = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
                _pktItem.FloatParam1                    = p_fX1;                                    //  x1 좌표 (시작)
                _pktItem.FloatParam2                    = p_fY1;                                    //  y1 좌표 (시작)
                _pktItem.FloatParam3                    = p_fX2;                                    //  x2 좌표 (끝)
                _pktItem.FloatParam4                    = p_fY2;                                    //  y2 좌표 (끝)
                this.CreateActionAndAddRow( _pktItem );
            }
        }


        //  팝블링커 표시하기
        public void onDrawPopBlinkerShowInRecordMode( DrawPopBlinker p_dpDrawPopBlinker, float p_fX, float p_fY )
        {
            // Stores the click point and the blinker's type so the show action carries where and
            // which blinker appeared.
            Byte    _u8PacketType   = (Byte) PacketType.PopBlinkerShow;
            UInt32  _u32FrameNo     = this.GetCurrentMP3FrameNoInRecordMode();
            UInt32  _u32DrawNo      = p_dpDrawPopBlinker.DrawNo;
            PacketItem  _pkPopBlinker = CurrentPageItem.CreatePacket( _u8PacketType, _u32FrameNo, _u32DrawNo );
            _pkPopBlinker.FloatParam1    = p_fX;
            _pkPopBlinker.FloatParam2    = p_fY;
            _pkPopBlinker.ByteParam         = (Byte) p_dpDrawPopBlinker.PopBlinkerType;
            this.CreateActionAndAddRow( _pkPopBlinker );
        }


        //  도형 바운드가 바뀌었을 때
        public void onDrawBoundsChangedInRecordMode( DrawParent p_dpDraw, float p_fX, float p_fY, float p_fWidth, float p_fHeight )
        {
            Byte    _type   = 0x00;
            UInt32  _frame  = 0;
            UInt32  _drawNo = 0;
            PacketItem  _pktItem;
            //  화면에 그리는 중
            if( p_dpDraw.Creating ) {
                // In Creating state, any drawing type resets to the pen and is deselected, but
                // only shapes write packets; other types being created write nothing here.
                this.ToolBox.SetDefaultPen();
                //  모드 전환 관련 처리
                this.ChangeToolPropertyUIStateInRecordMode();
                p_dpDraw.SetSelect( false );
                switch( p_dpDraw.DrawType ) {
                    case DrawType.DrawShape:    //  도형인 경우
                        // ShapeDraw stores the final bounds and shape type as a visible action,
                        // followed by an unlisted property packet with the same frame and draw
                        // number.
                        _type         = (Byte) PacketType.ShapeDraw;
                        _frame        = this.GetCurrentMP3FrameNoInRecordMode();
                        _drawNo       = p_dpDraw.DrawNo;
                        _pktItem          = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
                        _pktItem.FloatParam1  = p_fX;
                        _pktItem.FloatParam2  = p_fY;
                        _pktItem.FloatParam3  = p_fWidth;
                        _pktItem.FloatParam4  = p_fHeight;
                        _pktItem.ByteParam    = (Byte) ((DrawShape) p_dpDraw).ShapeType;
                        this.CreateActionAndAddRow( _pktItem );
                        DrawShape _drawShape  = (DrawShape) p_dpDraw;
                        _type                 = (Byte) PacketType.ShapeDrawProperty;
                        _pktItem              = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
                        // Pairs of small values are packed into one float each through
                        // ValueUtil.Merge2Bytes: fill and border flags, face and border colours,
                        // then border thickness and type. Opacity goes in ByteParam.
                        _pktItem.FloatParam1  = ValueUtil.Merge2Bytes( (Byte) (_drawShape.FillFace ? 1: 0), (Byte) (_drawShape.DrawBorder ? 1: 0) );
                        _pktItem.FloatParam2  = ValueUtil.Merge2Bytes( (Byte) _drawShape.FaceColorIndex, (Byte) _drawShape.BorderColorIndex );
                        _pktItem.FloatParam3  = ValueUtil.Merge2Bytes( (Byte) _drawShape.BorderThickness, (Byte) _drawShape.BorderType );
                        _pktItem.ByteParam    = (Byte) _drawShape.ShapeOpacity;
                        break;
                }
            } else {    //  이동할 때
                // Existing drawings record their new bounds and resource number. Types not listed,
                // such as MP3 or rich XML, keep type 0 but still write a packet and an action row.
                switch( p_dpDraw.DrawType ) {
                    case DrawType.DrawStrokes:
                        _type       = (Byte) PacketType.StrokesBoundsChange;
                        break;
                    case DrawType.DrawShape:
                        _type       = (Byte) PacketType.ShapeBoundsChange;
                        break;
                    case DrawType.DrawFLV:
                        _type       = (Byte) PacketType.FLVBoundsChange;
                        break;
                    case DrawType.DrawSWF:
                        _type       = (Byte) PacketType.SWFBoundsChange;
                        break;
                    case DrawType.DrawImage:
                        _type       = (Byte) PacketType.ImageBoundsChange;
                        break;
                }
                _frame          = this.GetCurrentMP3FrameNoInRecordMode();
                _drawNo         = p_dpDraw.DrawNo;
                _pktItem            = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
                _pktItem.FloatParam1    = p_fX;
                _pktItem.FloatParam2    = p_fY;
                _pktItem.FloatParam3    = p_fWidth;
                _pktItem.FloatParam4    = p_fHeight;
                _pktItem.ByteParam      = p_dpDraw.ResourceNo;
                this.CreateActionAndAddRow( _pktItem );
            }
        }
        //  도형의 핸들 처음 위치 변경되었을 때
        public void onDrawMoveInRecordMode( DrawParent p_dpDraw, float p_fX, float p_fY )
        {
            Byte    _type   = 0x00;
            UInt32  _frame  = 0;
            UInt32  _drawNo = 0;
            // Maps the drawing type to its move packet; an unlisted type leaves type 0, and a
            // packet and row are still written.
            switch( p_dpDraw.DrawType ) {
                case DrawType.DrawStrokes:
                    _type       = (Byte) PacketType.StrokesMove;
                    break;
                case DrawType.DrawShape:
                    _type       = (Byte) PacketType.ShapeMove;
                    break;
                case DrawType.DrawFLV:
                    _type       = (Byte) PacketType.FLVMove;
                    break;
                case DrawType.DrawSWF:
                    _type       = (Byte) PacketType.SWFMove;
                    break;
                case DrawType.DrawImage:
                    _type       = (Byte) PacketType.ImageMove;
                    break;
                case DrawType.DrawMP3:
                    _type       = (Byte) PacketType.MP3Move;
                    break;
                case DrawType.DrawRichXML:
                    _type       = (Byte) PacketType.XMLTextMove;
                    break;
                case DrawType.DrawPopBlinker:
                    _type       = (Byte) PacketType.PopBlinkerMove;
                    break;
            }
            _frame          = this.GetCurrentMP3FrameNoInRecordMode();
            _drawNo         = p_dpDraw.DrawNo;
            PacketItem          _pktItem    = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
            // Only the new position is stored; size changes go through the bounds-changed handler
            // instead.
            _pktItem.FloatParam1    = p_fX;
            _pktItem.FloatParam2    = p_fY;
            this.CreateActionAndAddRow( _pktItem );
        }
        //  획 그룹 중에서 획 그리기 시작할 때
        public void onDrawStrokesStrokeStartInRecordMode( DrawParent p_dpDraw )
        {
            // Stroke start, point and end packets get no action rows; only the group-create action
            // stands for them in the list.
            Byte            _type       = (Byte) PacketType.StrokesStrokeStart;
            UInt32          _frame      = this.GetCurrentMP3FrameNoInRecordMode();
            UInt32          _drawNo     = p_dpDraw.DrawNo;
            CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
        }
        //  획 그룹 중에서 획 점 추가할 때
        public void onDrawStrokesStrokePointInRecordMode( DrawParent p_dpDraw, float p_fX, float p_fY )
        {
            // One packet per stylus point, in the order the points arrive, each stamped with its
            // own frame.
            Byte            _type       = (Byte) PacketType.StrokesStrokePoint;
            UInt32          _frame      = this.GetCurrentMP3FrameNoInRecordMode();
            UInt32          _drawNo     = p_dpDraw.DrawNo;
            PacketItem      _pktItem     = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
            _pktItem.FloatParam1    = p_fX;
            _pktItem.FloatParam2    = p_fY;
        }
        //  획 그룹 중에서 획 그리기 끝낼 때
        public void onDrawStrokesStrokeEndInRecordMode( DrawParent p_dpDraw )
        {
            Byte            _type       = (Byte) PacketType.StrokesStrokeEnd;
            UInt32          _frame      = this.GetCurrentMP3FrameNoInRecordMode();
            UInt32          _drawNo     = p_dpDraw.DrawNo;
            CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
            // Extends the group-create action to the frame of this stroke's end. For example, a
            // group created at frame 100 with strokes ending at 130 and then 160 ends up with
            // EndFrameNo 160.
            this.UpdateCurrentActionEndMP3Frame( _frame );
            CurrentInkPanel.Invalidate();
        }
        //  획그룹이 처음 생성될 때
        public void onDrawStrokesGroupCreatedInRecordMode( DrawParent p_dpDraw )
        {
            //  행동 생성 (패킷 레코드 생성)
            Byte            _type       = (Byte) PacketType.StrokesGroupCreate;
            // The group-create packet is the only stroke packet that becomes an action row.
            UInt32          _frame      = this.GetCurrentMP3FrameNoInRecordMode();
            UInt32          _drawNo     = p_dpDraw.DrawNo;
            PacketItem      _pktItem    = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
            // Kept so later stroke ends can extend this action's end frame.
            m_aiCurrentActionItem             = this.CreateActionAndAddRow( _pktItem );  //  타임라인에 추가
            //  획그룹 생성 직후 속성값 넣기
            DrawStrokes     _strokes    = (DrawStrokes) p_dpDraw;
            // The property packet shares the group's frame and draw number and has no row; colour,
            // thickness and opacity go in the first three float parameters.
            _type           = (Byte) PacketType.StrokesDrawProperty;
            _pktItem        = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
            _pktItem.FloatParam1        = _strokes.StrokeColorIndex;
            _pktItem.FloatParam2        = (Byte) _strokes.StrokeThickness;      //  획 두께
            _pktItem.FloatParam3        = _strokes.StrokeOpacity;               //  획 불투명도
        }
        //  미디어의 재생을 시작했을 때
        public void onDrawMediaPlayInRecordMode( DrawParent p_dpDraw, Int32 p_nPosition )
        {
            Byte    _type       = 0x00;
            UInt32  _frame      = 0;
            UInt32  _drawNo     = 0;
            // Only FLV and MP3 drawings have these media handlers attached; any other type would
            // write type 0.
            switch( p_dpDraw.DrawType ) {
                case DrawType.DrawFLV:
                    _type   = (Byte) PacketType.FLVMediaPlay;
                    break;
                case DrawType.DrawMP3:
                    _type   = (Byte) PacketType.MP3MediaPlay;
                    break;
            }
            _frame          = GetCurrentMP3FrameNoInRecordMode();
            _drawNo         = p_dpDraw.DrawNo;
            PacketItem      _pktItem    = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
            // The media's play position from the event is stored with the action.
            _pktItem.FloatParam1    = p_nPosition;
            CreateActionAndAddRow( _pktItem );
        }
        //  미디어의 재생을 일시중지하였을 때
        public void onDrawMediaPauseInRecordMode( DrawParent p_dpDraw )
        {
            // Pause carries no position, only the frame and draw number.
            Byte    _type       = 0x00;
            UInt32  _frame      = 0;
            UInt32  _drawNo     = 0;
            switch( p_dpDraw.DrawType ) {
                case DrawType.DrawFLV:
                    _type   = (Byte) PacketType.FLVMediaPause;
                    break;
                case DrawType.DrawMP3:
                    _type   = (Byte) PacketType.MP3MediaPause;
                    break;
            }
            _frame          = GetCurrentMP3FrameNoInRecordMode();
            _drawNo         = p_dpDraw.DrawNo;
            PacketItem      _pktItem    = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
            CreateActionAndAddRow( _pktItem );
        }
        //  미디어 재생을 중지했을 때
        public void onDrawMediaStopInRecordMode( DrawParent p_dpDraw )
        {
            // Stop likewise records only the frame and draw number.
            Byte    _type       = 0x00;
            UInt32  _frame      = 0;
            UInt32  _drawNo     = 0;
            switch( p_dpDraw.DrawType ) {
                case DrawType.DrawFLV:
                    _type   = (Byte) PacketType.FLVMediaStop;
                    break;
                case DrawType.DrawMP3:
                    _type   = (Byte) PacketType.MP3MediaStop;
                    break;
            }
            _frame          = GetCurrentMP3FrameNoInRecordMode();
            _drawNo         = p_dpDraw.DrawNo;
            PacketItem      _pktItem    = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
            CreateActionAndAddRow( _pktItem );
        }
        //  미디어 재생 위치를 수정했을 때
        public void onDrawMediaPositionInRecordMode( DrawParent p_dpDraw, Int32 p_nPosition )
        {
            // Records a seek within the media, storing the new position in the first float
            // parameter.
            Byte        _type       = 0x00;
            UInt32      _frame      = 0;
            UInt32      _drawNo     = 0;
            switch( p_dpDraw.DrawType ) {
                case DrawType.DrawFLV:
                    _type   = (Byte) PacketType.FLVMediaPosition;
                    break;
                case DrawType.DrawMP3:
                    _type   = (Byte) PacketType.MP3MediaPosition;
                    break;
            }
            _frame          = GetCurrentMP3FrameNoInRecordMode();
            _drawNo         = p_dpDraw.DrawNo;
            PacketItem      _pktItem    = CurrentPageItem.CreatePacket( _type, _frame, _drawNo );
            _pktItem.FloatParam1    = p_nPosition;
            CreateActionAndAddRow( _pktItem );
        }
        //  도형 클릭 할 때
        public void onDrawMouseDownInRecordMode( DrawParent p_dpDraw, MouseButtons p_enumMouseButtons, float p_fX, float p_fY )
        {
            // Only the left button has an effect; right clicks are ignored.
            if( p_enumMouseButtons == MouseButtons.Left ) {
            //  왼쪽 마우스 다운
                if( ToolBox.ToolType == ToolType.SelectorTool ) {
                    // With the selector tool, clicking a drawing selects only that drawing and
                    // records nothing.
                    DrawManager.UnselectAllDraw();
                    p_dpDraw.SetSelect( true );
                    return;
                }
                // For SWF drawings under any other tool, the click point is recorded as an action.
                if( p_dpDraw.DrawType == DrawType.DrawSWF ) {
                    Byte    _u8Type     = (Byte) PacketType.SWFMouseDown;
                    UInt32  _u32Frame   = GetCurrentMP3FrameNoInRecordMode();
                    UInt32  _u32DrawNo  = p_dpDraw.DrawNo;
                    PacketItem          _pkSWFMouseDown     = CurrentPageItem.CreatePacket( _u8Type, _u32Frame, _u32DrawNo );
                    _pkSWFMouseDown.FloatParam1    = p_fX;
                    _pkSWFMouseDown.FloatParam2    = p_fY;
                    this.CreateActionAndAddRow( _pkSWFMouseDown );
                    return;
                }
            } else {
            //  오른쪽 마우스 다운
            }
        }






        //  그리기 툴에 따라 잉크 패널의 상태와 커서를 설정한다.
        public void ChangeToolPropertyUIStateInRecordMode()
        {
            // Keeps the ink panel in step with the current tool. The pen tool turns InkMode on,
            // which is the condition the stylus pen-down handler checks; every other listed tool
            // turns it off and sets its own cursor.
            switch( this.ToolBox.ToolType ) {
                case ToolType.PenTool:
                    this.CurrentInkPanel.PenColorIndex      = this.ToolBox.DrawProperty.PenColorIndex;
                    // Converts the pen's alpha into transparency. For example, alpha 200 gives 255
                    // - 200 = 55.
                    this.CurrentInkPanel.PenTransparency    = (Byte)(255 - this.ToolBox.DrawProperty.PenAlpha);
                    this.CurrentInkPanel.PenThickness       = this.ToolBox.DrawProperty.PenThickness;
                    this.CurrentInkPanel.InkMode    = true;
                    this.CurrentInkPanel.Cursor     = CursorUtil.GetPenToolCursor( this.ToolBox.DrawProperty.PenColor, this.ToolBox.DrawProperty.PenWidth );
                    break;
                case ToolType.JumpPointTool:
                    this.CurrentInkPanel.InkMode    = false;
                    this.CurrentInkPanel.Cursor     = CursorUtil.GetJumpPointToolCursor();
                    break;
                case ToolType.PointerStickTool:
                    this.CurrentInkPanel.InkMode    = false;
                    this.CurrentInkPanel.Cursor     = CursorUtil.GetPointerStickToolCursor();
                    break;
                case ToolType.PopBlinker1Tool:  //  팝블링커 툴
                    this.CurrentInkPanel.InkMode    = false;
                    this.CurrentInkPanel.Cursor     = CursorUtil.GetPopBlinker1ToolCursor();
                    break;
                case ToolType.PopBlinker2Tool:  //  팝블링커 툴
                    this.CurrentInkPanel.InkMode    = false;
                    this.CurrentInkPanel.Cursor     = CursorUtil.GetPopBlinker2ToolCursor();
                    break;
                case ToolType.PopBlinker3Tool:  //  팝블링커 툴
                    this.CurrentInkPanel.InkMode    = false;
                    this.CurrentInkPanel.Cursor     = CursorUtil.GetPopBlinker3ToolCursor();
                    break;
                case ToolType.ShapeTool:
                    this.CurrentInkPanel.InkMode    = false;
                    this.CurrentInkPanel.Cursor     = CursorUtil.GetShapeToolCursor();
                    break;
                case ToolType.LineTool:
                    this.CurrentInkPanel.InkMode    = false;
                    this.CurrentInkPanel.Cursor     = CursorUtil.GetLineToolCursor();
                    break;
                case ToolType.SelectorTool:
                    this.CurrentInkPanel.InkMode    = false;
                    this.CurrentInkPanel.Cursor     = CursorUtil.GetSelectorToolCursor();
                    break;
            }
        }


        //  현재 녹음중인 프레임 번호를 구한다.
        public UInt32 GetCurrentMP3FrameNoInRecordMode()
        {
            //  현재 위치를 바이트(바이트 위치) 데이터로 가져옴
            Int64 nBytePos          = Bass.BASS_ChannelGetPosition( m_channelRecord );
            //  현재 위치를 초 단위로 변환
            Double   dTotalTime      = Bass.BASS_ChannelBytes2Seconds( m_channelRecord, nBytePos );
            //  MP3 한 프레임을 36밀리초로 계산
            return (UInt32)System.Math.Round( dTotalTime * 1000 / 36 );
        }


        //  행동 생성
        public ActionItem CreateActionAndAddRow( PacketItem p_piPacketItem )
        {
            // Maps a packet type to the action type of the same name. An unlisted packet type
            // leaves None.
            ActionType  _actionType     = ActionType.None;
            PacketType  _packetType     = PacketType.None;
            _packetType                 = (PacketType) p_piPacketItem.PacketType;
            UInt32      _u32FrameNo     = p_piPacketItem.FrameNo;
            UInt32      _u32DrawNo      = p_piPacketItem.DrawNo;
            switch( _packetType ) {
                case PacketType.StrokesGroupCreate:       _actionType = ActionType.StrokesGroupCreate;  break;
                case PacketType.StrokesDrawProperty:      _actionType = ActionType.StrokesDrawProperty;  break;
                case PacketType.StrokesMove:              _actionType = ActionType.StrokesMove;  break;
                case PacketType.StrokesBoundsChange:  _actionType = ActionType.StrokesBoundsChange;  break;
                case PacketType.StrokesRemove:            _actionType = ActionType.StrokesRemove;  break;

                case PacketType.StrokesReserved1:          _actionType = ActionType.StrokesReserved1;  break;
                case PacketType.StrokesReserved2:          _actionType = ActionType.StrokesReserved2;  break;
                case PacketType.StrokesReserved3:          _actionType = ActionType.StrokesReserved3;  break;
                case PacketType.LineDraw:                         _actionType = ActionType.LineDraw;  break;
                case PacketType.LineDrawProperty:               _actionType = ActionType.LineDrawProperty;  break;
                case PacketType.LinePointMove:                 _actionType = ActionType.LinePointMove;  break;
                case PacketType.LineRemove:           _actionType = ActionType.LineRemove;  break;
                
                case PacketType.LineReserved1:          _actionType = ActionType.LineReserved1;  break;
                case PacketType.LineReserved2:          _actionType = ActionType.LineReserved2;  break;
                case PacketType.LineReserved3:          _actionType = ActionType.LineReserved3;  break;
                case PacketType.ShapeDraw:                     _actionType = ActionType.ShapeDraw;  break;
                case PacketType.ShapeDrawProperty:           _actionType = ActionType.ShapeDrawProperty;  break;
                case PacketType.ShapeMove:                  _actionType = ActionType.ShapeMove;  break;
                case PacketType.ShapeBoundsChange:          _actionType = ActionType.ShapeBoundsChange;  break;
                case PacketType.ShapeRemove:        _actionType = ActionType.ShapeRemove;  break;

                case PacketType.ShapeReserved1:          _actionType = ActionType.ShapeReserved1;  break;
                case PacketType.ShapeReserved2:          _actionType = ActionType.ShapeReserved2;  break;
                case PacketType.ShapeReserved3:          _actionType = ActionType.ShapeReserved3;  break;
                case PacketType.FLVUse:                       _actionType = ActionType.FLVUse;  break;
                case PacketType.FLVMediaPlay:             _actionType = ActionType.FLVMediaPlay;  break;
                case PacketType.FLVMediaPause:           _actionType = ActionType.FLVMediaPause;  break;
                case PacketType.FLVMediaStop:             _actionType = ActionType.FLVMediaStop;  break;
                case PacketType.FLVMediaPosition:     _actionType = ActionType.FLVMediaPosition;  break;
                case PacketType.FLVMove:                     _actionType = ActionType.FLVMove;  break;                
                case PacketType.FLVBoundsChange:             _actionType = ActionType.FLVBoundsChange;  break;
                case PacketType.FLVRemove:          _actionType = ActionType.FLVRemove;  break;

                case PacketType.FLVReserved1:          _actionType = ActionType.FLVReserved1;  break;
                case PacketType.FLVReserved2:          _actionType = ActionType.FLVReserved2;  break;
                case PacketType.FLVReserved3:          _actionType = ActionType.FLVReserved3;  break;
                case PacketType.SWFUse:                       _actionType = ActionType.SWFUse;  break;
                case PacketType.SWFMouseDown:             _actionType = ActionType.SWFMouseDown;  break;
                case PacketType.SWFMove:                     _actionType = ActionType.SWFMove;  break;
                case PacketType.SWFBoundsChange:             _actionType = ActionType.SWFBoundsChange;  break;
                case PacketType.SWFRemove:          _actionType = ActionType.SWFRemove;  break;

                case PacketType.SWFReserved1:          _actionType = ActionType.SWFReserved1;  break;
                case PacketType.SWFReserved2:          _actionType = ActionType.SWFReserved2;  break;
                case PacketType.SWFReserved3:          _actionType = ActionType.SWFReserved3;  break;
                case PacketType.ImageUse:                      _actionType = ActionType.ImageUse;  break;
                case PacketType.ImageMove:                    _actionType = ActionType.ImageMove;  break;
                case PacketType.ImageBoundsChange:            _actionType = ActionType.ImageBoundsChange;  break;
                case PacketType.ImageRemove:          _actionType = ActionType.ImageRemove;  break;

                case PacketType.ImageReserved1:          _actionType = ActionType.ImageReserved1;  break;
                case PacketType.ImageReserved2:          _actionType = ActionType.ImageReserved2;  break;
                case PacketType.ImageReserved3:          _actionType = ActionType.ImageReserved3;  break;
                case PacketType.MP3Use:                       _actionType = ActionType.MP3Use;  break;
                case PacketType.MP3MediaPlay:             _actionType = ActionType.MP3MediaPlay;  break;
                case PacketType.MP3MediaPause:           _actionType = ActionType.MP3MediaPause;  break;
                case PacketType.MP3MediaStop:             _actionType = ActionType.MP3MediaStop;  break;
                case PacketType.MP3MediaPosition:     _actionType = ActionType.MP3MediaPosition;  break;
                case PacketType.MP3Move:                     _actionType = ActionType.MP3Move;  break;                
                case PacketType.MP3Remove:          _actionType = ActionType.MP3Remove;  break;

                case PacketType.MP3Reserved1:          _actionType = ActionType.MP3Reserved1;  break;
                case PacketType.MP3Reserved2:          _actionType = ActionType.MP3Reserved2;  break;
                case PacketType.MP3Reserved3:          _actionType = ActionType.MP3Reserved3;  break;
                case PacketType.XMLTextUse:                   _actionType = ActionType.XMLTextUse;  break;
                case PacketType.XMLTextMove:                 _actionType = ActionType.XMLTextMove;  break;
                case PacketType.XMLTextRemove:      _actionType = ActionType.XMLTextRemove;  break;

                case PacketType.XMLTextReserved1:          _actionType = ActionType.XMLTextReserved1;  break;
                case PacketType.XMLTextReserved2:          _actionType = ActionType.XMLTextReserved2;  break;
                case PacketType.XMLTextReserved3:          _actionType = ActionType.XMLTextReserved3;  break;
                case PacketType.PopBlinkerShow:                _actionType = ActionType.PopBlinkerShow;  break;
                case PacketType.PopBlinkerMove:               _actionType = ActionType.PopBlinkerMove;  break;
                case PacketType.PopBlinkerRemove:        _actionType = ActionType.PopBlinkerRemove;  break;

                case PacketType.PopBlinkerReserved1:          _actionType = ActionType.PopBlinkerReserved1;  break;
                case PacketType.PopBlinkerReserved2:          _actionType = ActionType.PopBlinkerReserved2;  break;
                case PacketType.PopBlinkerReserved3:          _actionType = ActionType.PopBlinkerReserved3;  break;
                case PacketType.PageViewPortChange:        _actionType = ActionType.PageViewPortChange;  break;

                case PacketType.PointerStickStart:            _actionType = ActionType.PointerStickStart;  break;
                case PacketType.PointerStickEnd:              _actionType = ActionType.PointerStickEnd;  break;
                case PacketType.JumpPoint:              _actionType = ActionType.JumpPoint;  break;
            }
            // The action takes its frame and draw number from the packet, gets a row in the action
            // list, and is returned so callers such as the group-create handler can keep it.
            ActionItem  _actionItem   = CurrentPageItem.CreateAction( (Byte) _actionType, _u32FrameNo, _u32DrawNo );
            this.AddActionRow( _actionItem );
            return _actionItem;
        }


        //  현재 행동의 끝 프레임 번호를 추가한다.
        public void UpdateCurrentActionEndMP3Frame( UInt32 p_u32EndFrameNo )
        {
            // Without a group-create action yet, stroke ends change nothing.
            if( m_aiCurrentActionItem != null ) {
                m_aiCurrentActionItem.EndFrameNo    = p_u32EndFrameNo;
            }
        }



        //  수강 기록 타임라인 행 추가
        public DataGridViewRow AddActionRow( ActionItem p_aiActionItem )
        {
            // The row has three columns: the action type icon, its name, and its start frame shown
            // as minutes and seconds.
            Int32                       _nRowIndex      = ActionListDataGridView.Rows.Add();
            DataGridViewRow             _row            = ActionListDataGridView.Rows[ _nRowIndex ];
            DataGridViewCell            _cell           = null;
            // The row's Tag holds the action item, so the row can be matched back to its action.
            _row.Tag                    = p_aiActionItem;
            _cell                       = _row.Cells[ 0 ];
            _cell.Value                 = ViewUtil.GetActionTypeIcon( (ActionType) p_aiActionItem.ActionType );
            _cell                       = _row.Cells[ 1 ];
            _cell.Value                 = ViewUtil.GetActionName( (ActionType) p_aiActionItem.ActionType );
            _cell                       = _row.Cells[ 2 ];
            _cell.Value                 = ViewUtil.GetMinuteSecondFromMP3Frames( p_aiActionItem.FrameNo );
            return _row;
        }


        //  수강기록 중 탭 스크롤 할 때 (스크롤 이벤트를 이용)
        public void onTabPageScrollInRecordMode()
        {
            // Stores the scroll position with vertical in the first float parameter and horizontal
            // in the second, at the current recording frame.
            Byte    _u8PacketType   = (Byte)PacketType.PageViewPortChange;
            UInt32  _u32FrameNo     = this.GetCurrentMP3FrameNoInRecordMode();
            UInt32  _u32DrawNo      = 0;
            PacketItem  _pkPageViewPortChange   = CurrentPageItem.CreatePacket( _u8PacketType, _u32FrameNo, _u32DrawNo );
            _pkPageViewPortChange.FloatParam1        = CurrentScrollTabPage.VerticalScroll.Value;    //  세로
            _pkPageViewPortChange.FloatParam2        = CurrentScrollTabPage.HorizontalScroll.Value;  //  가로
            CreateActionAndAddRow( _pkPageViewPortChange );
        }

        //  MP3 외부 음원 파일 로드
        public void LoadOuterMP3( String p_strOuterMP3FilePath )
        {
            // Opened as a decode-only stream, so the file is not played; its data is pulled by the
            // loop below.
            Int32   _nHandle            = Bass.BASS_StreamCreateFile( p_strOuterMP3FilePath, 0, 0, BASSFlag.BASS_STREAM_DECODE );
            // The page prepares to receive encoded data before the encoder starts, as in
            // StartRecording.
            CurrentPageItem.StartEncoding();
            m_lameMP3Encoder.ChannelHandle        = _nHandle;
            // The encoder is pointed at the file's stream and sends output to ConvertCallBack
            // rather than EncodeCallBack.
            m_lameMP3Encoder.Start( m_epConvertProc , new IntPtr( 0 ), false );
            // Each 20480-byte pull decodes more of the file and passes it through the encoder. The
            // loop ends when the stream reports stopped at the end of the file and blocks the
            // calling thread until then.
            Byte[]  _arrayTempBuffer = new Byte[ 20480 ];
            while( Bass.BASS_ChannelIsActive( _nHandle ) != BASSActive.BASS_ACTIVE_STOPPED) {
                Bass.BASS_ChannelGetData( _nHandle, _arrayTempBuffer, _arrayTempBuffer.Length);
            }
            // After conversion the page finishes writing and recounts its frames; the timeline
            // range is then set from TotalFrames.
            CurrentPageItem.StopConverting();
            CurrentPageItem.GetTotalFrames();
            m_mfMainForm.SetTimeLineRange( CurrentPageItem.TotalFrames );
            // The timeline is rewound to the first frame.
            TimeLineHScrollBar.Value    = 0;
            // The arrow buttons move one frame.
            TimeLineHScrollBar.SmallChange  = 1;
        }
    }
}
