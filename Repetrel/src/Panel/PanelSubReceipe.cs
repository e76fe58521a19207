/*
 * Builds the controls for five sub-recipes, each with a G1 speed, a maximum feed, a prefix and a
 * postfix, and exposes them as numbered public fields. Nothing in this panel reads or checks the
 * values.
 */
using System.Windows.Forms;

namespace Repetrel.Panel
{
    /// <summary>Five sub-recipes: a G1 speed, a maximum feed, and text put before and after each.</summary>
    public class PanelSubReceipe : UserControl
    {
        public ProjectComposer projectComposer;
        public NumericUpDown NudSubReceipeG1Speed01, NudSubReceipeG1Speed02, NudSubReceipeG1Speed03, NudSubReceipeG1Speed04, NudSubReceipeG1Speed05;
        public NumericUpDown NudSubReceipeFeedMax01, NudSubReceipeFeedMax02, NudSubReceipeFeedMax03, NudSubReceipeFeedMax04, NudSubReceipeFeedMax05;
        public TextBox txtSubReceipePrefix01, txtSubReceipePrefix02, txtSubReceipePrefix03, txtSubReceipePrefix04, txtSubReceipePrefix05;
        public TextBox txtSubReceipePostfix01, txtSubReceipePostfix02, txtSubReceipePostfix03, txtSubReceipePostfix04, txtSubReceipePostfix05;

        public PanelSubReceipe()
        {
            NumericUpDown[] speed = new NumericUpDown[5], feed = new NumericUpDown[5];
            TextBox[] pre = new TextBox[5], post = new TextBox[5];
            // Row is called recipe by recipe, so recipe 1's speed, feed, prefix and postfix come
            // before recipe 2's; speeds start at 1000 and feeds at 3000.
            for (int i = 0; i < 5; i++)
            {
                speed[i] = PanelLayout.Row(this, "G1 speed " + (i + 1), PanelLayout.Nud(0, 100000, 1000));
                feed[i] = PanelLayout.Row(this, "Feed max " + (i + 1), PanelLayout.Nud(0, 100000, 3000));
                pre[i] = PanelLayout.Row(this, "Prefix " + (i + 1), new TextBox());
                post[i] = PanelLayout.Row(this, "Postfix " + (i + 1), new TextBox());
            }
            // Index i of each array becomes field number i + 1, so speed[0] is
            // NudSubReceipeG1Speed01.
            NudSubReceipeG1Speed01 = speed[0]; NudSubReceipeG1Speed02 = speed[1]; NudSubReceipeG1Speed03 = speed[2]; NudSubReceipeG1Speed04 = speed[3]; NudSubReceipeG1Speed05 = speed[4];
            NudSubReceipeFeedMax01 = feed[0]; NudSubReceipeFeedMax02 = feed[1]; NudSubReceipeFeedMax03 = feed[2]; NudSubReceipeFeedMax04 = feed[3]; NudSubReceipeFeedMax05 = feed[4];
            txtSubReceipePrefix01 = pre[0]; txtSubReceipePrefix02 = pre[1]; txtSubReceipePrefix03 = pre[2]; txtSubReceipePrefix04 = pre[3]; txtSubReceipePrefix05 = pre[4];
            txtSubReceipePostfix01 = post[0]; txtSubReceipePostfix02 = post[1]; txtSubReceipePostfix03 = post[2]; txtSubReceipePostfix04 = post[3]; txtSubReceipePostfix05 = post[4];
            // With twenty rows the panel scrolls when they do not fit.
            AutoScroll = true;
            PanelLayout.NameFields(this);
        }
    }
}
