/*
 * Pairs a text RelId with a NoSignId and a PatientType code; no defaults are set.
 */
namespace Data.Model
{
public class GetNoSignInfo
{
	public string RelId { get; set; }
	public long NoSignId { get; set; }
	public short PatientType { get; set; }
}
}
