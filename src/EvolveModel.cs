/*
 * Sends evolve, compose-item and compose-skin requests to the server and turns each reply into a
 * success or failure notification for the view. Public Do*Ask methods send the requests. The
 * constructor registers the model with the facade, and replies then come back as the notification
 * names in _noticeList. NotifyHandler routes each name to a private handler. Each handler checks
 * only the reply's error code and sends one of two mv_ notifications.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;
using Game.FrameWork.Utils;

public class EvolveModel : Model, INoticeResponder
{
	public const string NAME = "EvolveModel";
	/// <summary>
	/// Each name here needs a matching case in NotifyHandler, and each case needs its name here, or
	/// that reply type is not handled.
	/// </summary>
	private IList<string> _noticeList = new String[]{ "remote_notice_EvoLutionBack", "remote_notice_GetHechengItemBack", "remote_notice_ComposeSkin" };

	public EvolveModel ()
	{
		// Registering in the constructor means the instance receives replies from the moment it
		// exists.
		Common.facade.RegisterResponder (this);
	}

	/// <summary>
	/// 返回监听的通知列表
	/// </summary>
	/// <returns>The list.</returns>
	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	/// <summary>
	/// 通知处理函数
	/// </summary>
	/// <param name="note">Notice.</param>
	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case "remote_notice_EvoLutionBack":
			// The body is cast with as, so a body of any other type reaches the handler as null,
			// and its first access to data throws.
			this.onEvoLutionBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetHechengItemBack":
			this.onGetHechengItemBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_ComposeSkin":
			this.onComposeSkinSucc (note.Body as RemoteMessageVO);
			break;
		}
	}

	/// <summary>
	/// 处理服务器返回合成皮肤结果
	/// </summary>
	/// <param name="data">Data.</param>
	private void onComposeSkinSucc (RemoteMessageVO data)
	{
		var retData = data.MsgData as GS2CComposeSkin;
		if (data.ErrorCode == ErrorCode.SUCCESS) {
			Common.facade.SendNotification ("mv_compose_succ");
		} else {
			Common.facade.SendNotification ("mv_compose_fail");
		}
	}

	/// <summary>
	/// 发送合成皮肤请求到服务器
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void DoComposeSkinAsk (int id)
	{
		Common.gServer.SendMsg (new C2GSComposeSkin (id), false);
	}

	/// <summary>
	/// 处理服务器返回进化信息
	/// </summary>
	/// <param name="data">Data.</param>
	private void onEvoLutionBack (RemoteMessageVO data)
	{
		var retData = data.MsgData as GS2CEvoLutionBack;
		if (data.ErrorCode == ErrorCode.SUCCESS) {
			Common.facade.SendNotification ("mv_evolution_succ");
		} else {
			Common.facade.SendNotification ("mv_evolution_fail");
		}
	}

	/// <summary>
	/// 发送进化信息到服务器
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void DoEvoLutionAsk (int id)
	{
		Common.gServer.SendMsg (new C2GSEvoLutionAsk (id), false);
	}

	/// <summary>
	/// 处理合成服务器返回信息
	/// </summary>
	/// <param name="data">Data.</param>
	private void onGetHechengItemBack (RemoteMessageVO data)
	{
		if (data.ErrorCode == ErrorCode.SUCCESS) {
			Common.facade.SendNotification ("mv_get_hecheng_item_succ");
		} else {
			Common.facade.SendNotification ("mv_get_hecheng_item_fail");
		}
	}
	
	/// <summary>
	/// 发送获取合成物品信息到服务器
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void DoGetHechengItemAsk (int id)
	{
		Common.gServer.SendMsg (new C2GSGetHechengItemAsk (id), false);
	}

}
