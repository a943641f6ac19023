/*
 * Shows one ball number in a grid cell and turns a called marker on or off. The collection
 * controller fills it through Configure, passing a one-based number string and a called flag.
 */
namespace Belsavel.Game
{
    using UnityEngine;
    using Belsavel.Core;
    using Belsavel.UI;

    public class BallCalledCellViewConfig
    {
        public string ballNumber;
        public bool isCalled;
    }

    public class BallCalledCellView : MonoBehaviour, IConfigurable<BallCalledCellViewConfig>, ICollectionViewElement
    {
        [SerializeField]
        private FontController _ballNumberLabel;

        [SerializeField]
        private GameObject _calledContainer;

        public int Index { get; set; }

        public BallCalledCellView() {}

        public void Configure(BallCalledCellViewConfig data)
        {
            _ballNumberLabel.text = data.ballNumber;
            _calledContainer.SetActive(data.isCalled);
        }
    }
}
