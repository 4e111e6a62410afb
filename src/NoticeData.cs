/*
 * One noticeboard notice: text, short text, image, thumbnail and link URLs, optional DialogueData,
 * creation time, an item id and a NoticeType layout.
 */
using ProtoBuf;
[ProtoContract]
public class NoticeData
{
	public enum NoticeType
	{
		TextOnly,
		ImageOnly,
		ImageWithCaption,
		ItemWithCaption,
		TextOnlyWithQuest,
		ImageOnlyWithQuest,
		ImageWithCaptionWithQuest
	}

	[ProtoMember(1)]
	public string text;
	[ProtoMember(2)]
	public string image_url;
	[ProtoMember(3)]
	public string link_url;
	[ProtoMember(4)]
	public DialogueData dialogue_data;
	/// <summary>
	/// TextOnly is 0, the implicit default, so it is not written and a missing tag loads as
	/// TextOnly.
	/// </summary>
	[ProtoMember(5)]
	public NoticeType noticeType = NoticeType.TextOnly;
	[ProtoMember(6)]
	public string thumbnail_url;
	[ProtoMember(7)]
	public string short_text;
	[ProtoMember(8)]
	public int time_created;
	[ProtoMember(9)]
	public int item_id;
}
