/*
 * Display of a D400 extension, built on DxxxS with no additions.
 */
namespace ObbeNor
{
    public class D400S  : DxxxS
    {
        public D400S (Dxxx Main, DxxxX OwnerBoss) : base(Main, OwnerBoss)
        {

        }
    }
}
