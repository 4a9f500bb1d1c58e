/*
 * Keeps a connection alive and closes it when it goes silent, driven by a one-second timer. On
 * each tick, if no data has arrived for more than 25 seconds, the remote client is closed;
 * otherwise a heartbeat request is queued on the device once 2 seconds have passed since the last
 * one. CurContext must be set before StartHeartBeat, which resets both timestamps so the first
 * tick cannot time out at once.
 */
using System;
using System.Runtime.CompilerServices;
using IxdaLia.Communicator.SSPRequestOperations;
using IxdaLia.Infrastructure;

namespace IxdaLia.Communicator.Common
{
	public sealed class SFHeartBeatController
	{
		private SFClientContext _curContext;

		private System.Timers.Timer _curTimer;

		private ulong _lastHeartBeat;

		public ulong LastHeartBeat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _lastHeartBeat;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_lastHeartBeat = value;
			}
		}

		internal SFClientContext CurContext
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_curContext = value;
			}
		}

		/// <summary>
		/// The timer is created disabled and only starts running when StartHeartBeat enables it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SFHeartBeatController()
		{
			initialTimer();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StartHeartBeat()
		{
			LastHeartBeat = DateTimeHelper.GetAbsoluteSeconds(DateTime.Now);
			_curContext.CurDevice.LastRecvDataTime = DateTimeHelper.GetAbsoluteSeconds(DateTime.Now);
			_curTimer.Enabled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StopHearBeat()
		{
			_curTimer.Enabled = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void sendHeartBeat()
		{
			SSPHeartBeatRequestOperation heartBeatOperation = new SSPHeartBeatRequestOperation();
			heartBeatOperation.CurContext = _curContext;
			_curContext.CurDevice.PutSendOperation(heartBeatOperation);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initialTimer()
		{
			if (_curTimer != null)
			{
				return;
			}
			_curTimer = new System.Timers.Timer();
			_curTimer.Interval = 1000.0;
			_curTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerElapsed);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			try
			{
				ulong absoluteSeconds = DateTimeHelper.GetAbsoluteSeconds(DateTime.Now);
				ulong sinceLastHeartBeat = absoluteSeconds - LastHeartBeat;
				// The silence check comes first: with LastRecvDataTime 100, a tick at 126 (26 >
				// 25) closes the connection and sends nothing, while a tick at 125 goes on to the
				// heartbeat check.
				if (absoluteSeconds - _curContext.CurDevice.LastRecvDataTime > 25uL)
				{
					Log.Message("Heart beat failed, client will close connection.");
					_curContext.CurRemoteClient.SetConnectionTimeOut();
					_curContext.CurRemoteClient.Close();
				}
				else if (sinceLastHeartBeat >= 2uL)
				{
					sendHeartBeat();
					LastHeartBeat = DateTimeHelper.GetAbsoluteSeconds(DateTime.Now);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
	}
}
