/*
 * Has the same shape as GetNoSignInfo, with SignId in place of NoSignId; no defaults are set.
 */
namespace Data.Model
{
public class GetSignFeeInfo
{
	public string RelId { get; set; }
	public long SignId { get; set; }
	public short PatientType { get; set; }
}
}
