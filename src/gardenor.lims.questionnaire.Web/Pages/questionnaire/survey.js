// Renders each element with a data-survey-url as the SurveyJS survey loaded from that url, with
// its data-answer (JSON), if any, as the survey's data.
document.querySelectorAll('[data-survey-url]').forEach(function (element) {
    fetch(element.dataset.surveyUrl)
        .then(function (response) { return response.json(); })
        .then(function (json) {
            var survey = new Survey.Model(json);
            if (element.dataset.answer) {
                survey.data = JSON.parse(element.dataset.answer);
            }
            survey.render(element);
        });
});
