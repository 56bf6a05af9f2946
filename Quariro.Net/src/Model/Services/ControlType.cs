/*
 * Input control kinds, numbered from 1: slider, dropdown and toggle.
 */
namespace Quariro.Net.Model.Services {
  public enum ControlType {
    SliderInput = 1,
    DropdownInput = 2,
    ToggleInput = 3
  }
}
