/*
 * Three horizontal text alignments, valued 0 for Left through 2 for Right.
 */
namespace SelroLia.Model.Model2D.TextExtension;

public enum HorizontalAlignment
{
	Left,
	Center,
	Right
}
